namespace Domain.Rpg
{
    /**
     * DB Table
     * Stores the spells that a user has learned
     */
    public class UserSpellRarity
    {
        /// <summary>
        /// Row identity, kept separate from SpellId.
        /// </summary>
        public int Id { get; set; }
        /**
         * The spell that has been learned
         */
        public int SpellId { get; set; }
    }

}
