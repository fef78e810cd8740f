/*
 * Holds the front-side fields of the identity card as plain strings: photo, names, birth data,
 * five accessibility flags, a note and a signature. Every property is virtual, so a card variant
 * such as CarteiraFrenteModelPB can re-declare each one to attach layout attributes.
 */
namespace Rentarel.RgDigital.Mobile.Models
{
    public class CarteiraFrenteModel
    {
        public virtual string Token { get; set; }
        public virtual string Foto { get; set; }
        public virtual string Nome { get; set; }
        public virtual string NomeMae { get; set; }
        public virtual string NomePai { get; set; }
        public virtual string DataNascimento { get; set; }
        public virtual string Naturalidade { get; set; }
        public virtual string FatorRH { get; set; }
        public virtual string OrgaoExpedidor { get; set; }

        //accessibility
        public virtual string defAuditory { get; set; }
        public virtual string defVisual { get; set; }
        public virtual string defPhysics { get; set; }
        public virtual string defMental { get; set; }
        public virtual string defAutistic { get; set; }
        public virtual string Observacao { get; set; }

        public virtual string Assinatura { get; set; }
        public virtual string SignatureJustification { get; set; }
        public virtual string socialName { get; set; }
    }
}
