/*
 * Converts one hex digit character to its value from 0 to 15.
 */
namespace Domain
{
    public class CharUtils
    {
        public static int GetHexValue(char c0)
        {
            int num1 = 0;
            if ((c0 >= '0') && (c0 <= '9'))
            {
                // Subtracts the code of '0'. Letters subtract the code of 'a' or 'A' and add 10,
                // so 'b' gives 98 - 97 + 10 = 11.
                num1 = c0 - 48;
            }
            else if ((c0 >= 'a') && (c0 <= 'f'))
            {
                num1 = (10 + c0) - 97;
            }
            else if ((c0 >= 'A') && (c0 <= 'F'))
            {
                num1 = (10 + c0) - 65;
            }
            else
            {
                // Characters that are not hex digits are reduced modulo 16, which keeps the result
                // between 0 and 15.
                num1 = c0 % 0x10;
            }
            return num1;
        }

    }
}
