/*
 * Overrides the back-side card properties with the same Preview values as CarteiraVersoModelAL,
 * with two differences: RegistroCivilDocumento is tagged here, and Nome is not overridden. Text
 * entries set two floats followed by zeros, the two Image entries set four floats and 270, and
 * Token is marked None. Rows line up through shared second floats, for example 0.357773 for
 * NisPisPasep and IdentidadeProfissional.
 */
namespace Rentarel.RgDigital.Mobile.Models.PB
{
    using Rentarel.RgDigital.Mobile.Extensions;

    public class CarteiraVersoModelPB : CarteiraVersoModel
    {
        /// <summary>
        /// Token is the only None entry, and every number in it is zero.
        /// </summary>
        [Preview(0.0f, 0.0f, 0.0f, 0.0f, 0, PreviewType.None, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Token { get; set; }

        /// <summary>
        /// Cpf and Dni share the second float 0.090106 and are told apart by their first floats,
        /// 0.17333 and 0.57066.
        /// </summary>
        [Preview(0.17333f, 0.090106f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Cpf { get; set; }

        [Preview(0.57066f, 0.090106f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Dni { get; set; }

        [Preview(0.358666f, 0.119257f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string RegistroGeral { get; set; }

        [Preview(0.992f, 0.119257f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string DataExpedicao { get; set; }

        [Preview(0.333333f, 0.14929f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string RegistroCivilNome { get; set; }

        /// <summary>
        /// RegistroCivilDocumento sits at first float 0.117333 and second float 0.181095, between
        /// the RegistroCivilNome row at 0.14929 and the 0.300353 row.
        /// </summary>
        [Preview(0.117333f, 0.181095f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string RegistroCivilDocumento { get; set; }

        /// <summary>
        /// TituloEleitor, Ctps, SerieCtps and Uf share the second float 0.300353, and their first
        /// floats rise from 0.117333 to 0.844.
        /// </summary>
        [Preview(0.117333f, 0.300353f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string TituloEleitor { get; set; }

        [Preview(0.446666f, 0.300353f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Ctps { get; set; }

        [Preview(0.669333f, 0.300353f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string SerieCtps { get; set; }

        [Preview(0.844f, 0.300353f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Uf { get; set; }

        [Preview(0.117333f, 0.357773f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string NisPisPasep { get; set; }

        /// <summary>
        /// IdentidadeProfissional shares its first float, 0.496, with Cns, and its second float,
        /// 0.357773, with NisPisPasep.
        /// </summary>
        [Preview(0.496f, 0.357773f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string IdentidadeProfissional { get; set; }

        [Preview(0.117333f, 0.41166f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string CertMilitar { get; set; }

        /// <summary>
        /// Cnh and Cns have nearly but not exactly equal second floats, 0.475265 and 0.47669.
        /// </summary>
        [Preview(0.117333f, 0.475265f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Cnh { get; set; }

        [Preview(0.496f, 0.47669f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Cns { get; set; }

        /// <summary>
        /// AssinaturaDiretor and Digital are the Image entries, each with 270 in the integer slot
        /// and nonzero third and fourth floats.
        /// </summary>
        [Preview(0.5679f, 0.57115f, 0.492f, 0.1733f, 270, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string AssinaturaDiretor { get; set; }

        [Preview(0.37733f, 0.09893f, 0.541333f, 0.2659f, 270, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Digital { get; set; }
        /// <summary>
        /// DataNascimento and MostrarMaior65Anos are overridden with no Preview attribute.
        /// </summary>
        public override string DataNascimento { get; set; }
        public override string MostrarMaior65Anos { get; set; }
    }
}
