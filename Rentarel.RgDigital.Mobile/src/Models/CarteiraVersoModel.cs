/*
 * Holds the back-side fields of the identity card as strings: document numbers, civil registry
 * data, issue date, the director's signature and the fingerprint image, plus the name fields.
 * Properties are virtual so that a layout subclass can override them with positioning attributes,
 * as the front model's subclass does.
 */
namespace Rentarel.RgDigital.Mobile.Models
{
    public class CarteiraVersoModel
    {
        public virtual string Token { get; set; }
        public virtual string Cpf { get; set; }
        public virtual string Dni { get; set; }
        public virtual string RegistroGeral { get; set; }
        public virtual string DataExpedicao { get; set; }
        public virtual string RegistroCivilNome { get; set; }
        public virtual string RegistroCivilDocumento { get; set; }
        public virtual string TituloEleitor { get; set; }
        public virtual string Ctps { get; set; }
        public virtual string SerieCtps { get; set; }
        public virtual string Uf { get; set; }
        public virtual string NisPisPasep { get; set; }
        public virtual string IdentidadeProfissional { get; set; }
        public virtual string CertMilitar { get; set; }
        public virtual string Cnh { get; set; }
        public virtual string Cns { get; set; }
        public virtual string AssinaturaDiretor { get; set; }
        public virtual string Digital { get; set; }
        public virtual string DataNascimento { get; set; }
        /// <summary>
        /// This is a string like every other field, so the code that reads it decides how to
        /// interpret the value.
        /// </summary>
        public virtual string MostrarMaior65Anos { get; set; }
        public virtual string Nome { get; set; }
        public virtual string socialName { get; set; }
    }
}
