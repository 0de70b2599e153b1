/*
 * Holds one row of the postal-code file: a postal code, a place name and a type. Each value is a
 * string stored in its own backing field.
 */
namespace WpfPlzSuche
{
    public class Objekte
    {
        private string PLZ_;
        public string PLZ
        {
            get { return PLZ_; }
            set { PLZ_ = value; }
        }

        private string Ort_;
        public string Ort
        {
            get { return Ort_; }
            set { Ort_ = value; }
        }

        private string Typ_;
        public string Typ
        {
            get { return Typ_; }
            set { Typ_ = value; }
        }

        //Konstruktor
        public Objekte()
        {
            // An instance made without arguments holds "leer" in all three properties instead of
            // null.
            PLZ = "leer";
            Ort = "leer";
            Typ = "leer";
        }

        //Konstruktor
        public Objekte(string plz, string ort, string typ)
        {
            PLZ = plz;
            Ort = ort;
            Typ = typ;
        }
    }
}
