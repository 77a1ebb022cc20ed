/*
 * Company seller that adds nothing beyond the legal-entity seller base.
 */
namespace Zenteno.UzletiLogika
{
    public class CegElado : JogiSzemelyElado
    {
        public CegElado(string nev, string kontaktSzemely) : base(nev, kontaktSzemely)
        { 
            
        }
    }
}
