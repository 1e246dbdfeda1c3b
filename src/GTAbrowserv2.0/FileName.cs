namespace GTAbrowser
{
    //The name dialog of NewFileName, asking for the new name of an IMG entry
    public class FileName : NewFileName
    {
        public FileName()
        {
            this.Name = "FileName";
            this.Text = "New File Name";
        }
    }
}
