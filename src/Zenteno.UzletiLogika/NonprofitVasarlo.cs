/*
 * Nonprofit legal-entity buyer that adds a public-benefit flag and appends it to the buyer
 * description.
 */
using System;

namespace Zenteno.UzletiLogika
{
    public class NonprofitVasarlo : JogiSzemelyVasarlo
    {
        private bool kozhasznu;
        public bool Kozhasznu
        {
            get
            {
                return kozhasznu;
            }
            set
            {
                kozhasznu = value;
            }
        }

        public NonprofitVasarlo(string nev, string kontaktSzemely, string adoszam, bool kozhasznu) : base(nev, kontaktSzemely, adoszam)
        {
            this.kozhasznu = kozhasznu;
        }

        public override string ToString()
        {
            // An empty string or "nem " before közhasznú makes the sentence positive or negative.
            return String.Format("{0}, a nonprofit szervezet {1}közhasznú.",base.ToString(),kozhasznu ? "" : "nem ");
        }
    }
}
