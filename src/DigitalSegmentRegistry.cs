/*
 * Saves the clock settings in wp as text values under a subkey of HKEY_CURRENT_USER and loads them
 * back. WriteRegData creates the subkey when absent, then WriteData opens it writable and stores
 * each setting through SaveData as its ToString text. ReadRegData reads only when the subkey
 * exists; ReadData fetches each value as text through ReadDataHelper and parses it with
 * StringToDouble or StringToBool, so a missing or malformed value becomes 0 or false instead of
 * stopping the read. IsDiagOut decides whether most steps echo to the diagnostic box.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Media;

namespace DigitalSegmentWatch3
{
    internal class DigitalSegmentRegistry
    {
        /// <summary>
        /// ReadData assigns into wp without a null check, while WriteData returns early when it is
        /// null.
        /// </summary>
        public WatchParam wp { get; set; }    // Ссылка на настройки

        /// <summary>
        /// When false, ReadDataHelper, DiagHelper and the missing-subkey messages stay silent;
        /// parse failures in StringToDouble and StringToBool are reported regardless.
        /// </summary>
        public bool IsDiagOut { get; set; }

        /// <summary>
        /// Проверяет есть ли подключ regKeyName
        /// </summary>
        /// <param name="regKeyName">Имя реестровой папки</param>
        /// <returns>True - подключ есть, false - нет</returns>
        private bool IsRegKey(string regKeyName)
        {
            // Открытие ключа для чтения без записи 
            RegistryKey regist = Registry.CurrentUser;
            // A read-only open returns null when the subkey is absent; otherwise the handle is
            // closed again, since only existence is reported.
            RegistryKey subkey = regist.OpenSubKey(regKeyName, false);

            if (subkey is null)
                return false;
            else
            {
                subkey.Close();
                return true;
            }
        }

        /// <summary>
        /// Чтение из реестра данных о цифровых часах
        /// </summary>
        public void ReadRegData(string regSubKey)
        {
            // A missing subkey leaves wp untouched in both branches; IsDiagOut only decides
            // whether that is reported.
            if (!IsRegKey(regSubKey))
            {
                if (IsDiagOut)
                {
                    DiagSta.PutDiag("Нет чтения из реестра. " +
                        "Отсутствует подключ " + regSubKey);
                }
                else if (!IsDiagOut)
                {
                    return;
                }
            }
            else if (IsRegKey(regSubKey))
            {
                ReadData(regSubKey); 
            }
        }

        private void ReadData(string regSubKey)
        {
            // Работа с реестром
            RegistryKey regist = Registry.CurrentUser;
            // Opened read-only, which is enough for GetValue.
            RegistryKey subkey = regist.OpenSubKey(regSubKey);

            if (subkey is null)
            {
                if (IsDiagOut)
                { 
                    DiagSta.PutDiag("Ошибка OpenSubKey подключ " + 
                        regSubKey);
                }
                else if (!IsDiagOut)
                {
                     return;
                }
            }
            else if (subkey != null)
            {
                // The marker value is read only so that it appears in the diagnostic output; its
                // text is discarded.
                ReadDataHelper(subkey, "TestData");

                // Параметры сегмента в пикселях
                string s0 = ReadDataHelper(subkey, "SegXSizeVal");
                // Each setting is looked up under the same name WriteData stores it with, so
                // renaming one side alone makes it read back as 0 or false. Both double.ToString
                // and double.TryParse use the current culture, so values round-trip while that
                // culture is unchanged.
                wp.SegXSizeVal = StringToDouble(s0, "SegXSizeVal");

                string s1 = ReadDataHelper(subkey, "SegYSizeVal");
                wp.SegYSizeVal = StringToDouble(s1, "SegYSizeVal");

                string s2 = ReadDataHelper(subkey, "SegThicknessVal");
                wp.SegThicknessVal = StringToDouble(s2, "SegThicknessVal");

                string s8 = ReadDataHelper(subkey, "SegAngleVal");
                wp.SegAngleVal = StringToDouble(s8, "SegAngleVal");

                string s3 = ReadDataHelper(subkey, "SegStretchVal");
                wp.SegStretchVal = StringToDouble(s3, "SegStretchVal");

                // элементы закруглений линий
                string s4 = ReadDataHelper(subkey, "SegLineCapVal");
                // Integers are parsed as doubles too, so a missing or non-numeric value falls back
                // to 0 with a diagnostic.
                wp.SegLineCapVal = (int)StringToDouble(s4, "SegLineCapVal");

                // Индексы списка цветов и списка фонов цифровых часов
                string s5 = ReadDataHelper(subkey, "ColorIndex");
                // The cast truncates toward zero, so stored text 2.9 would give index 2; integer
                // text such as 3 comes back exactly.
                wp.ColorIndex = (int)StringToDouble(s5, "ColorIndex");

                string s6 = ReadDataHelper(subkey, "BackgroundIndex");
                wp.BackgroundIndex = (int)StringToDouble(s6, "BackgroundIndex");

                // Настройка типа часовых фоновых окон
                string s7 = ReadDataHelper(subkey, "IsHHMM");
                // StringToBool returns null on a parse failure, after its diagnostic; that gives
                // false.
                wp.IsHHMM = StringToBool(s7, "IsHHMM") ?? false;

                string s8_2 = ReadDataHelper(subkey, "IsHHMMSS");
                // bool.ToString writes True or False, which bool.TryParse accepts regardless of
                // case.
                wp.IsHHMMSS = StringToBool(s8_2, "IsHHMMSS") ?? false;

                string s9 = ReadDataHelper(subkey, "IsArmyWatch");
                wp.IsArmyWatch = StringToBool(s9, "IsArmyWatch") ?? false;

                subkey.Close();
            }
        }

        private string ReadDataHelper(RegistryKey dataKey,
            string dataName)
        {
            // GetValue returns null for a missing value.
            string sdata = dataKey.GetValue(dataName)?.ToString();

            if (sdata != null)
            {
                if (IsDiagOut)
                {
                    DiagSta.PutDiag(sdata);
                }
                else 
                {
                }
            }
            else 
            {
                if (IsDiagOut)
                {
                    DiagSta.PutDiag("Ошибка при чтении " + dataName);
                }
            }
            // Returns null for a missing value, which both parsers turn into their fallback.
            return sdata;
        }

        private double StringToDouble(string str, string name)
        {
            // TryParse also fails on null or empty text, so those give 0 with a diagnostic line
            // naming the setting.
            bool isDouble = double.TryParse(str, out double doubleVal);
            if (!isDouble)
            {
                DiagSta.PutDiag(name + 
                    " ошибка преобразования " + str + " в double");
                return 0;
            }

            return doubleVal;
         }

        private bool? StringToBool(string str, string name)
        {
            bool isBool = bool.TryParse(str, out bool boolVal);
            if (!isBool)
            {
                DiagSta.PutDiag(name + 
                    " ошибка преобразования " + str + " в bool");
                // Returning null lets the caller choose the fallback, which ReadData sets to false
                // with ??.
                return null;
            }

            return boolVal;
        }

        private void StringToBrush()
        {
            // Replaces the GR_Main background of the main window with a fixed DarkRed brush;
            // nothing read from the registry is used.
            Brush br = new SolidColorBrush(Colors.DarkRed);
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.GR_Main.Background = br;
        }

        /// <summary>
        /// Запись данных в реестр
        /// </summary>
        /// <param name="regSubKey"></param>
        public void WriteRegData(string regSubKey)
        {
            // Если регистера нет, его создают
            if (!IsRegKey(regSubKey))
            {
                // If creation fails, nothing is written.
                bool ret = CreateSubKey(regSubKey );
                if (!ret)
                {
                    return;
                }
            }

            WriteData(regSubKey);
        }

        private bool CreateSubKey(string regSubKey)
        {
            RegistryKey regist = Registry.CurrentUser;
            // CreateSubKey opens the key if it already exists; the key is closed here because
            // WriteData reopens it with write access.
            RegistryKey subkey = regist.CreateSubKey(regSubKey);

            if (subkey is null)
            {
                DiagHelper("Ошибка создания подключа " + 
                    regSubKey );
                return false;
            }
            else
            {
                subkey.Close();
                return true;
            }
        }

        private void WriteData(string regSubKey)
        {

            if (wp is null)
            {
                DiagHelper("Ссылка на данные настроек отсутствует " +
                  "при записи в подключ " + regSubKey);
                return;
            }

            RegistryKey regist = Registry.CurrentUser;
            // The true argument requests write access, which SetValue needs.
            RegistryKey subkey = regist.OpenSubKey(regSubKey, true);

            if (subkey is null)
            {
                DiagHelper("Ошибка при открытии подключа " + regSubKey);
                return;
            }

            // A fixed marker value that ReadData reads back only for the diagnostic output.
            SaveData(subkey, "TestData", "TestData");

            // Параметры сегмента в пикселях
            SaveData(subkey, "SegXSizeVal", wp.SegXSizeVal.ToString());

            SaveData(subkey, "SegYSizeVal", wp.SegYSizeVal.ToString());

            SaveData(subkey, "SegThicknessVal", wp.SegThicknessVal.ToString());

           SaveData(subkey, "SegStretchVal", wp.SegStretchVal.ToString());

            SaveData(subkey, "SegAngleVal", wp.SegAngleVal.ToString());

            // Настройка типа часовых фоновых окон
            SaveData(subkey, "IsHHMM", wp.IsHHMM.ToString());

            SaveData(subkey, "IsHHMMSS", wp.IsHHMMSS.ToString());

            SaveData(subkey, "IsArmyWatch", wp.IsArmyWatch.ToString());

            // элементы закруглений линий
            SaveData(subkey, "SegLineCapVal", wp.SegLineCapVal.ToString());

            // Индексы списка цветов и списка фонов цифровых часов
            SaveData(subkey, "ColorIndex", wp.ColorIndex.ToString());

            SaveData(subkey, "BackgroundIndex", wp.BackgroundIndex.ToString());

            subkey.Close();

        }

        private void WriteDataHelper()
        {
        }

        private void SaveData(RegistryKey subkey, string name, object data)
        {
            try
            {
                // A string passed as object is stored as a registry string value, so every
                // setting, numbers and flags alike, is kept as text.
                subkey.SetValue(name, data);
            }
            catch (NullReferenceException message)
            {
                // Only NullReferenceException is caught here; any other exception from SetValue
                // reaches the caller, and the values after it are then not written.
                MessageBox.Show(message.Message,
                    " Возникло исключение при записи в реестр. Имя величины " +
                    name + " значение " + data.ToString());

                DiagHelper("Возникло исключение при записи в реестр. " +
                    "Имя величины " + name + 
                    " значение " + data.ToString());
            }
            finally
            {
            }
             
        }

        private void DiagHelper(string diagMes)
        {
            // Unlike StringToDouble and StringToBool, messages sent through here appear only when
            // IsDiagOut is true.
            if (IsDiagOut)
            {
                DiagSta.PutDiag(diagMes);
            }
            else
            {
            }
        }
    }
}
