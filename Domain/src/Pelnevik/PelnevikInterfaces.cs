
/*
 * Declares an empty PelnevikInterfaces class in the Domain.Pelnevik namespace.
 */
namespace Domain.Pelnevik
{
    public class PelnevikInterfaces
    {
    }

   

}
