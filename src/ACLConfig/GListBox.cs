using System;
using System.Windows.Forms;
using System.Drawing;

namespace ACLConfig
{
   /// <summary>
   /// Draws GListBoxItem entries with an optional image from ImageList to the left of the text.
   /// </summary>
   public class GListBox : ListBox
    {

      private ImageList _myImageList = new ImageList();

      public ImageList ImageList
      {
         set
         {   
            _myImageList = value;
            // A null list leaves ItemHeight unchanged, so items keep their previous height.
            if (_myImageList != null)
            {
               // Set the height of each item in the listbox to 
               // that of the ImageList
               this.ItemHeight = _myImageList.ImageSize.Height;
            }
         }
         get
         {
            return _myImageList;
         }
      }

      public GListBox()
      {
         // Fixed owner-draw makes OnDrawItem run per item, with every row ItemHeight tall.
         this.DrawMode = DrawMode.OwnerDrawFixed;
      }

      protected override void OnDrawItem(DrawItemEventArgs e)
      {
         e.DrawBackground();
         Rectangle myRectangle = e.Bounds;
         GListBoxItem myItem;
         Size mySize = new Size(0, 0);
         if (_myImageList != null)
         {
            mySize = _myImageList.ImageSize;
         }
         // Errors are swallowed, so the row is left with its background only. This covers an index
         // of -1 on an empty list, an item that is not a GListBoxItem, or a null ImageList.
         try
         {
            // Get the Item object from the collection
            // at the index specified
            myItem = (GListBoxItem)Items[e.Index];
            // Check if image is not null or (-1)
            if (myItem.ImageIndex != -1)
            {
               // First draw the image
               ImageList.Draw(e.Graphics, myRectangle.Left, myRectangle.Top, myItem.ImageIndex);
               // Then draw the text after some padding
               using (SolidBrush myBrush = new SolidBrush(e.ForeColor))
                  e.Graphics.DrawString(myItem.Text, e.Font, myBrush, myRectangle.Left + mySize.Width, myRectangle.Top + 2);
            }
            else
            {
               // Only draw the text
               using (SolidBrush myBrush = new SolidBrush(e.ForeColor))
                  e.Graphics.DrawString(myItem.Text, e.Font, myBrush, myRectangle.Left, myRectangle.Top + 2);
            }
         }
         catch
         {
         }
         base.OnDrawItem(e);
      }
   }
}
