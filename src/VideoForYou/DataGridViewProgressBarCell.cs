/*
 * Draws a grid cell's value as a percentage bar. The base cell paints the background and border
 * without its text, then a green bar sized to the value and a centred "N%" label are drawn over
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoForYou
{
    /// <summary>
    /// 把下载的百分比(0到100)画成进度条的单元格
    /// </summary>
    public class DataGridViewProgressBarCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
            int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue,
            string errorText, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Convert.ToInt32 turns a null value into 0, so a cell with no value draws an empty
            // bar labelled 0%.
            int percent = Convert.ToInt32(value);
            // Masking out ContentForeground stops the base cell from drawing the raw number under
            // the bar.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            // The width uses integer math inside a 2-pixel inset: for a 105-pixel-wide cell at
            // 40%, (105 - 5) * 40 / 100 = 40 pixels.
            graphics.FillRectangle(Brushes.LimeGreen, cellBounds.X + 2, cellBounds.Y + 2,
                (cellBounds.Width - 5) * percent / 100, cellBounds.Height - 5);
            TextRenderer.DrawText(graphics, percent + "%", cellStyle.Font, cellBounds, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
