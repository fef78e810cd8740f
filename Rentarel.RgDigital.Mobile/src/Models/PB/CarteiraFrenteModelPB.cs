/*
 * Subclasses the front-of-card model and overrides each field only to attach a Preview attribute,
 * so the same data carries per-field rendering settings for this card variant. Every attribute
 * passes four fractional numbers, an integer and a PreviewType, followed by the fixed Horizontal,
 * Black, Left and Proportional options; only the numbers and the type vary between fields. Fields
 * that are not overridden here, SignatureJustification and socialName, keep the base declaration
 * with no Preview attribute.
 */
using Rentarel.RgDigital.Mobile.Extensions;

namespace Rentarel.RgDigital.Mobile.Models.PB
{
    public class CarteiraFrenteModelPB : CarteiraFrenteModel
    {
        /// <summary>
        /// This is the only field typed PreviewType.None with all numeric arguments zero, so the
        /// token travels with the model while its settings stay empty.
        /// </summary>
        [Preview(0, 0, 0, 0, 0, PreviewType.None, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Token { get; set; }

        /// <summary>
        /// Foto and Assinatura are the only Image fields, and both give non-zero third and fourth
        /// numbers. Foto also shares the fifth argument 270 with the accessibility flags.
        /// </summary>
        [Preview(0.37666f, 0.63427f, 0.54833f, 0.269667f, 270, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Foto { get; set; }

        /// <summary>
        /// Text fields leave the third, fourth and fifth arguments at zero and set only the first
        /// two numbers.
        /// </summary>
        [Preview(0.27333f, 0.21289f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Nome { get; set; }

        /// <summary>
        /// NomeMae and NomePai share the first number 0.60410 and differ only in the second,
        /// 0.29200 against 0.321.
        /// </summary>
        [Preview(0.60410f, 0.29200f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string NomeMae { get; set; }

        [Preview(0.60410f, 0.321f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string NomePai { get; set; }

        [Preview(0.89466f, 0.39664f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string DataNascimento { get; set; }

        [Preview(0.84f, 0.424911f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Naturalidade { get; set; }

        [Preview(0.76133f, 0.452290f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string FatorRH { get; set; }

        /// <summary>
        /// This field's first number, 1.22666, is the only one above 1 in this class.
        /// </summary>
        [Preview(1.22666f, 0.45318f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string OrgaoExpedidor { get; set; }

        [Preview(0.81730f, 0.484f, 0, 0, 0, PreviewType.Text, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Observacao { get; set; }


        /// <summary>
        /// Assinatura is overridden here, but SignatureJustification is not, so only the signature
        /// itself receives Preview settings.
        /// </summary>
        [Preview(0.78f, 0.08657f, 0.08f, 0.462f, 0, PreviewType.Image, PreviewPosition.Horizontal, PreviewColor.Black, PreviewAlign.Left, PreviewSizeMode.Proportional)]
        public override string Assinatura { get; set; }

        /// <summary>
        /// The five accessibility flags share 0.084, 0.066, 0.066 and 270 and step the second
        /// number down by 0.045: 0.23, 0.185, 0.14, 0.095, 0.05. A new flag must take a value that
        /// fits this sequence.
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
