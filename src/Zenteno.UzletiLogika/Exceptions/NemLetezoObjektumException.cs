using System;

namespace Zenteno.UzletiLogika.Exceptions
{
    /// <summary>
    /// Message-only exception that carries no data about the missing object.
    /// </summary>
    public class NemLetezoObjektumException:Exception
    {
        /// <summary>
        /// Kivétel hibakeresés gyorsítása miatt adtam hozzá a kódhoz. A CSharp Exception konstruktorát hívja meg. Az uzenet beleírása miatt.
        /// </summary>
        /// <param name="uzenet"> Hibaüzenet.</param>
        public NemLetezoObjektumException(string uzenet):base(uzenet)
        {

        }
    }
}
