/*
 * Overrides the back-side card properties and tags most of them with Preview attributes. Text
 * entries set only two floats, and the Image entries set four floats plus 270. Fields that line up
 * share a second float: Cpf and Dni both use 0.090106, and TituloEleitor, Ctps, SerieCtps and Uf
 * all use 0.300353. RegistroCivilDocumento and the last three overrides carry no attribute.
 */
namespace Rentarel.RgDigital.Mobile.Models.AL
{
    using Rentarel.RgDigital.Mobile.Extensions;

    public class CarteiraVersoModelAL : CarteiraVersoModel
    {
        /// <summary>
        /// Token is the only entry that uses PreviewType.None, and all of its numbers are zero.
        /// </summary>
        [Preview(0.0f, 0.0f, 0.0f, 0.0f, 0, PreviewType.None, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Token { get; set; }

        /// <summary>
        /// Cpf and Dni share the second float 0.090106, and their first floats, 0.17333 and
        /// 0.57066, set them apart.
        /// </summary>
        [Preview(0.17333f, 0.090106f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Cpf { get; set; }

        [Preview(0.57066f, 0.090106f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Dni { get; set; }

        /// <summary>
        /// RegistroGeral and DataExpedicao share the second float 0.119257, and DataExpedicao has
        /// the larger first float, 0.992.
        /// </summary>
        [Preview(0.358666f, 0.119257f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string RegistroGeral { get; set; }

        [Preview(0.992f, 0.119257f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string DataExpedicao { get; set; }

        [Preview(0.333333f, 0.14929f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string RegistroCivilNome { get; set; }

        /// <summary>
        /// RegistroCivilDocumento is overridden with no Preview attribute here, whereas
        /// CarteiraVersoModelPB gives it the values 0.117333 and 0.181095.
        /// </summary>
        public override string RegistroCivilDocumento { get; set; }

        /// <summary>
        /// TituloEleitor, NisPisPasep, CertMilitar and Cnh share the first float 0.117333, and each
        /// has its own second float.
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

        [Preview(0.496f, 0.357773f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string IdentidadeProfissional { get; set; }

        [Preview(0.117333f, 0.41166f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string CertMilitar { get; set; }

        /// <summary>
        /// Cnh and Cns have slightly different second floats, 0.475265 and 0.47669, so they are not
        /// an exact row match.
        /// </summary>
        [Preview(0.117333f, 0.475265f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Cnh { get; set; }

        [Preview(0.496f, 0.47669f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Cns { get; set; }

        /// <summary>
        /// AssinaturaDiretor and Digital are the only Image entries here. Both have 270 in the
        /// integer slot and nonzero third and fourth floats.
        /// </summary>
        [Preview(0.5679f, 0.57115f, 0.492f, 0.1733f, 270, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string AssinaturaDiretor { get; set; }

        [Preview(0.37733f, 0.09893f, 0.541333f, 0.2659f, 270, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Digital { get; set; }
        /// <summary>
        /// DataNascimento, MostrarMaior65Anos and Nome are overridden without a Preview attribute.
        /// </summary>
        public override string DataNascimento { get; set; }
        public override string MostrarMaior65Anos { get; set; }
        public override string Nome { get; set; }
    }
}
