namespace App.Devices
{
    partial class Message2
    {
        MessageFormat format;
        /// <summary>
        /// Полученные данные
        /// </summary>
        byte[] data;
        byte current;
        /// <summary>
        /// A new message starts neither complete nor acknowledged.
        /// </summary>
        bool complete = false;
        bool acknowledged = false;
        uint sequence;
        /// <param name="msg">Формат запроса</param>
        /// <param name="buffer">Полученные данные</param>
        internal Message2(MessageFormat msg, params byte[] buffer)
        {
            // Because buffer is params, callers may pass bytes inline; with none, Data is an empty
            // array.
            Format = msg;
            Data = buffer;
        }
        /// <summary>
        /// Выводит данные в виде строки
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Hex text of the payload, produced by CodeLookup.
            return CodeLookup.ToHexString(Data);
        }
    }
}
