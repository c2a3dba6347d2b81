
namespace ACLConfig
{
   /// <summary>
   /// An entry of GListBox: its text and the index of its image in the ImageList, -1 for none.
   /// </summary>
   public class GListBoxItem
   {
      private string _myText;
      private int _myImageIndex;

      public string Text
      {
         get { return _myText; }
         set { _myText = value; }
      }

      public int ImageIndex
      {
         get { return _myImageIndex; }
         set { _myImageIndex = value; }
      }

      public GListBoxItem(string text, int index)
      {
         _myText = text;
         _myImageIndex = index;
      }
   }
}
