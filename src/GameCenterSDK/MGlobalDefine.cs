namespace GameCenterSDK
{
    /// <summary>
    /// Holds the one shared MGlobalData that the handlers and panels read and write through
    /// getInstance().MGameData.
    /// </summary>
    public class MGlobalDefine
    {
        private MGlobalData _gameData = new MGlobalData();

        public MGlobalDefine()
        {
        }

        public static MGlobalDefine getInstance()
        {
            return MBaseSingleton<MGlobalDefine>.getInstance();
        }

        public MGlobalData MGameData
        {
            get { return _gameData; }
            set { _gameData = value; }
        }
    }
}
