/*
 * Checks that GListBox sizes its rows from its ImageList and draws each item as its image followed
 * by its text, or only its text when the image index is -1.
 */
using System.Drawing;
using System.Windows.Forms;
using ACLConfig;
using Xunit;

public class GListBoxTests
{
   [Fact]
   public void ImageListSetsItemHeightAndNullLeavesIt()
   {
      using (GListBox box = new GListBox())
      {
         // ItemHeight follows the image height of 24, not the width of 16.
         box.ImageList = new ImageList { ImageSize = new Size(16, 24) };
         Assert.Equal(24, box.ItemHeight);

         // Clearing the ImageList keeps the last height.
         box.ImageList = null;
         Assert.Equal(24, box.ItemHeight);
      }
   }

   /// <summary>
   /// Looks for text within the half-open rectangle: a pixel with brightness under 0.3 counts as
   /// ink, which the white background and the red image never reach.
   /// </summary>
   private static bool HasDarkPixel(Bitmap bitmap, int left, int right, int top, int bottom)
   {
      for (int x = left; x < right; x++)
         for (int y = top; y < bottom; y++)
            if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f)
               return true;
      return false;
   }

   [Fact]
   public void ItemDrawsItsImageThenItsTextOrOnlyItsText()
   {
      Bitmap red = new Bitmap(16, 16);
      using (Graphics g = Graphics.FromImage(red))
         g.Clear(Color.Red);
      ImageList images = new ImageList { ImageSize = new Size(16, 16) };
      images.Images.Add(red);

      using (GListBox box = new GListBox { Width = 100, Height = 40, ImageList = images })
      using (Bitmap shot = new Bitmap(100, 40))
      {
         // With 16-pixel images, each item's row is 16 pixels high: the first item fills rows 0 to
         // 15 and the second fills rows 16 to 31.
         box.Items.Add(new GListBoxItem("WW", 0));
         box.Items.Add(new GListBoxItem("WW", -1));
         box.CreateControl();
         box.DrawToBitmap(shot, new Rectangle(0, 0, 100, 40));

         // The red image fills the first 16 pixels, no text is drawn over it, and the text starts
         // to its right.
         Color image = shot.GetPixel(8, 8);
         Assert.True(image.R > 200 && image.G < 60, image.ToString());
         Assert.False(HasDarkPixel(shot, 0, 16, 0, 16));
         Assert.True(HasDarkPixel(shot, 16, 40, 0, 16));
         // With index -1, the text starts at the left edge, and (8, 24) shows no red.
         Assert.True(HasDarkPixel(shot, 0, 16, 16, 32));
         Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(8, 24).ToArgb());
      }
   }
}
