namespace GTAbrowser
{
    //Backs the game up: copies the game folders into ..\GTA San Andreas\original files
    public class Progress2 : Progress
    {
        public Progress2()
        {
            copyFrom = "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
            copyTo = "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\";
            this.Name = "Progress2";
            this.Text = "Creating GTA SA Backup";
        }
    }
}
