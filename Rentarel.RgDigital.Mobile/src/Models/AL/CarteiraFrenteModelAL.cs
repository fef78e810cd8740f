/*
 * Overrides the front-side card properties and tags all of them except Nome with a Preview
 * attribute. Each attribute holds four floats, an integer and five enum settings. Text entries set
 * only the first two floats and leave the rest zero, while Image and SpecialNeeds entries also set
 * the third and fourth floats. Every entry here uses Horizontal, Black, Left and Proportional, so
 * only the numbers and the PreviewType tell the fields apart.
 */
namespace Rentarel.RgDigital.Mobile.Models.AL
{
    using Rentarel.RgDigital.Mobile.Extensions;

    public class CarteiraFrenteModelAL : CarteiraFrenteModel
    {
        /// <summary>
        /// Token is the only entry marked PreviewType.None, and every numeric value in it is zero.
        /// </summary>
        [Preview(0.0f, 0.0f, 0.0f, 0.0f, 0, PreviewType.None, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Token { get; set; }

        /// <summary>
        /// Foto and Assinatura are the two Image entries here: Foto has 270 in the integer slot and
        /// Assinatura has 0.
        /// </summary>
        [Preview(0.27333f, 0.58303f, 0.644f, 0.3189f, 270, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Foto { get; set; }

        /// <summary>
        /// Nome is overridden without any Preview attribute.
        /// </summary>
        public override string Nome { get; set; }

        /// <summary>
        /// NomeMae and NomePai share the first float 0.656, and their second floats step from
        /// 0.30477 to 0.33377, a gap of 0.029.
        /// </summary>
        [Preview(0.656f, 0.30477f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string NomeMae { get; set; }

        [Preview(0.656f, 0.33377f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string NomePai { get; set; }

        [Preview(0.91733f, 0.3931f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string DataNascimento { get; set; }

        [Preview(0.8706f, 0.42226f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Naturalidade { get; set; }

        [Preview(0.8706f, 0.45053f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string FatorRH { get; set; }

        /// <summary>
        /// OrgaoExpedidor shares the second float 0.45053 with FatorRH but has a first float of
        /// 1.265333, so first floats are not kept between 0 and 1.
        /// </summary>
        [Preview(1.265333f, 0.45053f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string OrgaoExpedidor { get; set; }

        [Preview(0.856f, 0.4761f, 0.0f, 0.0f, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Observacao { get; set; }

        [Preview(0.78f, 0.08672f, 0.08f, 0.461f, 0, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Assinatura { get; set; }

        /// <summary>
        /// The five SpecialNeeds entries share a first float of 0.084, third and fourth floats of
        /// 0.066 and an integer of 270. Their second float drops by 0.045 per entry, from 0.23 here
        /// down to 0.05 for defAutistic.
        /// </summary>
        [Preview(0.084f, 0.23f, 0.066f, 0.066f, 270, PreviewType.SpecialNeeds, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string defAuditory { get; set; }

        [Preview(0.084f, 0.185f, 0.066f, 0.066f, 270, PreviewType.SpecialNeeds, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string defVisual { get; set; }

        [Preview(0.084f, 0.14f, 0.066f, 0.066f, 270, PreviewType.SpecialNeeds, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string defPhysics { get; set; }

        [Preview(0.084f, 0.095f, 0.066f, 0.066f, 270, PreviewType.SpecialNeeds, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string defMental { get; set; }

        [Preview(0.084f, 0.05f, 0.066f, 0.066f, 270, PreviewType.SpecialNeeds, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string defAutistic { get; set; }
    }
}
