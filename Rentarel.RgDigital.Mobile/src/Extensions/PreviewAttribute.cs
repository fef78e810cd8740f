using System;

namespace Rentarel.RgDigital.Mobile.Extensions
{
    /// <summary>
    /// Indica os parametros para geração de sua preview
    /// </summary>
    public class PreviewAttribute : Attribute
    {
        /// <summary>
        /// Width and height default to 0 and rotation to 0, with horizontal, black, left-aligned
        /// text in proportional size mode as the default.
        /// </summary>
        public PreviewAttribute(float x, float y, float width = 0f, float height = 0f, int rotation = 0,
            PreviewType type = PreviewType.Text, PreviewPosition position = PreviewPosition.Horizontal,
            PreviewColor color = PreviewColor.Black, PreviewAlign align = PreviewAlign.Left, PreviewSizeMode sizeMode = PreviewSizeMode.Proportional)
        {
            // Only Rotation and SizeMode have public setters; the other values are fixed by the
            // constructor.
            X = x;
            Y = y;
            Width = width;
            Height = height;
            Rotation = rotation;
            Color = color;
            Position = position;
            Align = align;
            Type = type;
            SizeMode = sizeMode;
        }

        /// <summary>
        /// Posição horizontal em pixels do campo
        /// </summary>
        public float X { get; private set; }

        /// <summary>
        /// Posição vertical em pixels do campo
        /// </summary>
        public float Y { get; private set; }

        /// <summary>
        /// Tamanho em pixels do campo Largura
        /// </summary>
        public float Width { get; private set; }

        /// <summary>
        /// Tamanho em pixels do campo Altura
        /// </summary>
        public float Height { get; private set; }

        /// <summary>
        /// Graus que o campo deverá estar rotacionado
        /// </summary>
        public int Rotation { get; set; }

        /// <summary>
        /// Cor do campo
        /// </summary>
        public PreviewColor Color { get; private set; }

        /// <summary>
        /// Posição (Vertical ou Horizontal)
        /// </summary>
        public PreviewPosition Position { get; private set; }

        /// <summary>
        /// Onde o campo deverá ser alinhado (Esquerda, Direita ou Centro)
        /// </summary>
        public PreviewAlign Align { get; private set; }

        /// <summary>
        /// Tipo do campo (Texto ou Imagem)
        /// </summary>
        public PreviewType Type { get; private set; }

        /// <summary>
        /// Indica se é para utilizar os dados em valores absoluto ou proporcional
        /// </summary>
        public PreviewSizeMode SizeMode { get; set; }
    }
}
