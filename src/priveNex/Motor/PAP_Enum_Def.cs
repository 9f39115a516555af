namespace talmeNix.priveNex.Motor
{
    public class PAP_Enum_Def
    {
        public string Name = "";
        public int ID = 0;
        public string Note = "";
        /// <summary>
        /// As the only constructor, it always overwrites the field initializers with the passed
        /// values, null included.
        /// </summary>
        public PAP_Enum_Def(string Name,int ID,string Note)
        {
            this.Name = Name;
            this.ID = ID;
            this.Note = Note;
        }
    }
}
