/*
 * Company buyer whose constructor forwards everything to the validating legal-entity buyer base.
 */
namespace Zenteno.UzletiLogika
{
    public class CegVasarlo : JogiSzemelyVasarlo
    {
        public CegVasarlo(string nev, string kontaktSzemely, string adoszam):base(nev,kontaktSzemely,adoszam)
        { 
            
        }
    }
}
