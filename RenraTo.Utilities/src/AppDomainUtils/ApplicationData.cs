using System;
using System.IO;
using System.Xml.Serialization;
using RenraTo.ProgressBar;
using RenraTo.Utilities.FileUtils;
using RenraTo.Utilities.SerializationUtils;
using Ac.Products;

namespace RenraTo.Utilities.AppDomainUtils
{
    /// <summary>
    /// Возвращает путь до файла в папке приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
    /// Создает недостающие директории при необходимости.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Отвечает за то, что будет происходить с уже существующим файлом
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// Нет действий с файлом
            /// </summary>
            None,
            /// <summary>
            /// Если файл уже существует, удаляется файл
            /// </summary>
            Delete,
            /// <summary>
            /// Если файл уже существует, сначала пробуется его удалить, а если не получается, то добавляется префикс к названию файла.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Если файл уже существует, добавляется префикс к названию файла.
            /// </summary>
            AddIndex
        }

        /// <summary>
        /// Возвращает путь до файла в папке приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="FileName">Имя файла (может содержать подпапки - не должен содержать имя програамы и режима)</param>
        /// <param name="DeleteIfExist">Если true, удалит уже существующий файл перед отдачей результата</param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFileName(string FileName, bool DeleteIfExist) { return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None); }

        /// <summary>
        /// Возвращает путь до файла в папке ToolsFolder для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для продукта G59 и файлы, доступные вне окуржения самих приложений
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="FileName">Имя файла (может содержать подпапки - не должен содержать имя програамы и режима)</param>
        /// <param name="DeleteIfExist">Если true, удалит уже существующий файл перед отдачей результата</param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist) { return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None); }

        /// <summary>
        /// Возвращает путь правильный путь к папке програми и режиму для G59 objects
        /// </summary>
        /// <returns>Возвращает сгенерированынй путь</returns>
        public static string GetApplicationDataAndToolFolder()
        {
            // The folder is %AppData%\product\subproduct. Values stored in the AppDomain override
            // the resource defaults. The _HACK key, when set, overrides the subproduct a second
            // time.
            string f1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var productFolder = GetToolNameFolderName();
            var subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG59",
                Properties.Resources.ApplicationData_SubProductG59);
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG59_HACK",
                subProductFolder);
            string f2 = System.IO.Path.Combine(productFolder, subProductFolder);
            return System.IO.Path.Combine(f1, f2);
        }

        /// <summary>
        /// Creates the folder by default. This differs from the overload below, where creation is
        /// opt-in.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            var toolFolder = GetApplicationDataAndToolFolder();
            toolFolder = Path.Combine(toolFolder, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(toolFolder))
            {
                InputOutputUtilities.CreateDirectory(toolFolder);
            }

            return toolFolder;
        }

        /// <summary>
        /// Возвращает путь правильный путь к папке програми и режиму для не G59 objects
        /// </summary>
        /// <returns>Возвращает сгенерированынй путь</returns>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string p1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var productFolder = GetToolNameFolderName();
            string p2 = System.IO.Path.Combine(productFolder, toolName);
            var folder = System.IO.Path.Combine(p1, p2);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
                InputOutputUtilities.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Unlike the other overloads, this one reads no AppDomain overrides and creates nothing.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                t4rName, toolWithVersionName);
        }

        public static string GetApplicationData()
        {
            string p = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var productFolder = GetToolNameFolderName();
            return System.IO.Path.Combine(p, productFolder);
        }


        /// <summary>
        /// Возвращает путь до файла в папке приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="FileName">Имя файла (может содержать подпапки - не должен содержать имя програамы и режима)</param>
        /// <param name="fileExistsAction">Определяет, как себя вести, когда нужый ифил уже существует в папке приложения</param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            //clear path
            FileName = StringUtils.PrepareFileName(FileName);
            string f1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var productFolder = GetToolNameFolderName();
            var subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG59",
                Properties.Resources.ApplicationData_SubProductG59);
            // Wood framing, CLT and documentation modes read their subfolder from a separate
            // static-folder key. The _HACK key still takes priority over it afterwards.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG59StaticFolder",
                    Properties.Resources.ApplicationData_SubProductG59);
            }

            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG59_HACK",
                subProductFolder);
            string f2 = System.IO.Path.Combine(productFolder, subProductFolder);
            string p = System.IO.Path.Combine(f2, FileName);
            // The file name may carry subfolders. Splitting it here lets the directory part be
            // created separately from the leaf name.
            string FileNameWithExtension = System.IO.Path.GetFileName(p);
            string orignFileFolder = System.IO.Path.GetDirectoryName(p);
            string f3 = System.IO.Path.Combine(f1, orignFileFolder);
            string t;

            if (!System.IO.Directory.Exists(f3))
            {
                // Directories are created one level at a time, splitting on backslash only. A
                // forward slash in the name stays inside a single segment.
                string[] FolderArray = orignFileFolder.Split('\\');
                string fullPath = f1;
                foreach (string FolderItem in FolderArray)
                {
                    fullPath = System.IO.Path.Combine(fullPath, FolderItem);
                    if (!System.IO.Directory.Exists(fullPath))
                        System.IO.Directory.CreateDirectory(fullPath);
                }
            }

            t = f3 + "\\" + FileNameWithExtension;
            if (System.IO.File.Exists(t))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(t);
                        break;
                    // If deleting a locked file fails, a numeric suffix goes before the extension.
                    // For example, data.xml becomes data1.xml, then data2.xml, until a name is
                    // free.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(t);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                // The suffix is built from the FileName argument, which may
                                // include subfolders. Only the leaf name and extension are used,
                                // and the result is combined with f3.
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                     System.IO.Path.GetExtension(FileName);
                                t = System.IO.Path.Combine(f3, newFileName);
                                i++;
                            } while (System.IO.File.Exists(t));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                    {
                        int i = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                 System.IO.Path.GetExtension(FileName);
                            t = System.IO.Path.Combine(f3, newFileName);
                            i++;
                        } while (System.IO.File.Exists(t));

                        break;
                    }
                }
            }

            return t;
        }

        /// <summary>
        /// Возвращает путь до файла в папке пользователя c:\\Users\\#User#\\AppData\\Local\\.., где хранятся временные данные
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="Folder">Необходимая подпапка в AppData\Local. "."- obsolete.</param>
        /// <param name="FileName">Имя файла (может содержать подпапки)</param>
        /// <param name="fileExistsAction"></param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFileNameInUserLocal(string Folder, string FileName,
            FileExistsAction fileExistsAction)
        {
            // Unlike GetFileName, only the Delete action is honoured here. The other actions
            // return the path unchanged.
            string f1 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string p = System.IO.Path.Combine(f1, Folder);
            string t;

            if (!System.IO.Directory.Exists(p))
            {
                string[] FolderArray = Folder.Split('\\');
                string fullPath = f1;
                for (int i = 0; i <= FolderArray.Length - 1; i++)
                {
                    fullPath = fullPath + "\\" + FolderArray[i];
                    if (!System.IO.Directory.Exists(fullPath))
                        System.IO.Directory.CreateDirectory(fullPath);
                }
            }

            t = System.IO.Path.Combine(p, FileName);
            if (System.IO.File.Exists(t) && fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(t);
            }

            return t;
        }

        /// <summary>
        /// Возвращает путь до файла в папке Folder
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="Folder">Необходимая папка. Должна существовать</param>
        /// <param name="FileName">Имя файла (может содержать подпапки). Должен существовать</param>
        /// <param name="fileExistsAction"></param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string t;

            if (!System.IO.Directory.Exists(Folder))
            {
                // When Folder is missing, the loop walks the segments of FileName, not Folder.
                // Each piece but the last, the file's own name, is created under Folder.
                string[] FolderArray = FileName.Split('\\');
                string fullPath = Folder;
                for (int i = 0; i < FolderArray.Length - 1; i++)
                {
                    fullPath = fullPath + "\\" + FolderArray[i];
                    if (!System.IO.Directory.Exists(fullPath))
                        System.IO.Directory.CreateDirectory(fullPath);
                }
            }

            t = Folder + "\\" + FileName;
            if (System.IO.File.Exists(t))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(t);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(t);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                     System.IO.Path.GetExtension(FileName);
                                t = System.IO.Path.Combine(Folder, newFileName);
                                i++;
                            } while (System.IO.File.Exists(t));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                    {
                        int i = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                 System.IO.Path.GetExtension(FileName);
                            t = System.IO.Path.Combine(Folder, newFileName);
                            i++;
                        } while (System.IO.File.Exists(t));

                        break;
                    }
                }
            }

            return t;
        }

        /// <summary>
        /// Провирить путь до папки с Продуктом
        /// </summary>
        /// <returns></returns>
        public static string GetToolNameFolderName()
        {
            return ConfigAppDomain.GetValue("ApplicationData_ProductG59",
                Properties.Resources.ApplicationData_ProductG59);
        }

        /// <summary>
        /// Возвращает путь до папки, в папке Folder
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="FolderName">Имя папки (может содержать подпапки). Должен существовать</param>
        /// <param name="Folder">Необходимая папка. Должна существовать</param>
        /// <param name="fileExistsAction"></param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // fileExistsAction is ignored here. The method only ensures the folder chain exists.
            string newFolderName = Path.Combine(Folder, FolderName);

            //проверка есть ли папка, и создание папки.
            if (!System.IO.Directory.Exists(newFolderName))
            {
                string[] FolderArray = FolderName.Split('\\');
                string fullPath = Folder;
                for (int i = 0; i <= FolderArray.Length - 1; i++)
                {
                    fullPath = fullPath + "\\" + FolderArray[i];
                    if (!System.IO.Directory.Exists(fullPath))
                        System.IO.Directory.CreateDirectory(fullPath);
                }
            }

            return newFolderName;
        }

        /// <summary>
        /// Возвращает путь до файла в папке ToolsFolder для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для продукта G59 и файлы, доступные вне окуржения самих приложений
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="FileName">Имя файла (может содержать подпапки - не должен содержать имя програамы и режима)</param>
        /// <param name="fileExistsAction">Определяет, как себя вести, когда нужый ифил уже существует в папке приложения</param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string f1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var productFolder = GetToolNameFolderName();
            string p = System.IO.Path.Combine(f1, productFolder);
            string t;

            if (!System.IO.Directory.Exists(p))
            {
                string[] FolderArray = productFolder.Split('\\');
                string fullPath = f1;
                for (int i = 0; i <= FolderArray.Length - 1; i++)
                {
                    fullPath = fullPath + "\\" + FolderArray[i];
                    if (!System.IO.Directory.Exists(fullPath))
                        System.IO.Directory.CreateDirectory(fullPath);
                }
            }

            t = p + "\\" + FileName;
            if (System.IO.File.Exists(t))
            {
                // There is no None case. None and unknown values both fall through and return the
                // existing path.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(t);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(t);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                     System.IO.Path.GetExtension(FileName);
                                t = System.IO.Path.Combine(p, newFileName);
                                i++;
                            } while (System.IO.File.Exists(t));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                    {
                        int i = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                 System.IO.Path.GetExtension(FileName);
                            t = System.IO.Path.Combine(p, newFileName);
                            i++;
                        } while (System.IO.File.Exists(t));

                        break;
                    }
                }
            }

            return t;
        }

        /// <summary>
        /// Сереализует данные и записывает их в файл для текущего пользователя Windows, для текущей версии и режима 
        /// </summary>
        /// <param name="oSerializationObject">Объект для сериализации</param>
        /// <param name="sFileName">Имя файла с данными (может содержать подпапки)</param>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Passing true deletes the old file first. The serializer therefore always writes a
            // fresh file, never appends.
            string sFullPath = ApplicationData.GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, sFullPath);
        }

        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder,
            string subProductFolder)
        {
            //находим через product и subp путь до нужной папки в c:\users\
            string f2 = System.IO.Path.Combine(productFolder, subProductFolder);
            string f1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string p = System.IO.Path.Combine(f1, f2);
            string sFullPath;

            //если папки нет, то делаем ее
            if (!System.IO.Directory.Exists(p))
            {
                string[] FolderArray = f2.Split('\\');
                string fullPath = f1;
                for (int i = 0; i <= FolderArray.Length - 1; i++)
                {
                    fullPath = fullPath + "\\" + FolderArray[i];
                    if (!System.IO.Directory.Exists(fullPath))
                        System.IO.Directory.CreateDirectory(fullPath);
                }
            }

            // Folder creation splits on backslash under %AppData%. An existing file is deleted
            // before writing.
            sFullPath = GetFullPath(p, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, sFullPath);
        }

        /// <summary>
        /// Удаление файла из папки приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="sFileName">Имя файла с данными (может содержать подпапки)</param>
        public static void DeleteFile(string sFileName)
        {
            string sFullPath = ApplicationData.GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(sFullPath);
        }

        /// <summary>
        /// Десериализует данные из файла. Файл находиться в папке приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// </summary>
        /// <param name="oSerializationClass"></param>
        /// <param name="sFileName">Имя файла с данными (может содержать подпапки)</param>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Passing false keeps any existing file. A missing file returns null instead of
            // throwing.
            string sFullPath = ApplicationData.GetFileName(sFileName, false);
            if (File.Exists(sFullPath))
                return Serializer.DeserializeXml(oSerializationClass, sFullPath, false, false);
            else
                return null;
        }

        /// <summary>
        /// Десериализует данные из файла. Файл находиться в папке приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// </summary>
        /// <param name="oSerializationClass"></param>
        /// <param name="sFileName">Имя файла с данными (может содержать подпапки)</param>
        /// <param name="productFolder"></param>
        /// <param name="subProductFolder"></param>
        /// <returns></returns>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder,
            string subProductFolder)
        {
            string f1 = Path.Combine(productFolder, subProductFolder);
            string sFullPath = GetFullPath(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), f1), sFileName,
                FileExistsAction.None);
            if (File.Exists(sFullPath))
                return Serializer.DeserializeXml(oSerializationClass, sFullPath, false, false);
            else
                return null;
        }

        /// <summary>
        /// Возвращает путь к файлыу в папке приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// </summary>
        /// <param name="sFileName">Имя файла с данными (может содержать подпапки)</param>
        /// <param name="productFolder"></param>
        /// <param name="subProductFolder"></param>
        /// <returns></returns>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string f1 = Path.Combine(productFolder, subProductFolder);
            return GetFullPath(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), f1), sFileName,
                FileExistsAction.None);
        }

        /// <summary>
        /// Возвращает путь до файла в заданной папке
        /// Создает недостающие директории при необходимости.
        /// </summary>
        /// <param name="folder">Необходимая папка. Должна существовать</param>
        /// <param name="FileName">Имя файла (может содержать подпапки) Должен существовать</param>
        /// <param name="fileExistsAction">Определяет, как себя вести, когда нужый ифил уже существует в папке</param>
        /// <returns>Путь до файла для записи</returns>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // The path is joined with a literal backslash, so FileName may carry subfolders. This
            // method does not create them.
            string fullPath = folder + "\\" + FileName;
            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(fullPath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                     System.IO.Path.GetExtension(FileName);
                                fullPath = System.IO.Path.Combine(folder, newFileName);
                                i++;
                            } while (System.IO.File.Exists(fullPath));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                    {
                        int i = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + i.ToString() +
                                                 System.IO.Path.GetExtension(FileName);
                            fullPath = System.IO.Path.Combine(folder, newFileName);
                            i++;
                        } while (System.IO.File.Exists(fullPath));

                        break;
                    }
                }
            }

            return fullPath;
        }

        /// <summary>
        /// Проверка папки для приложений, где хранятся данные, настройки, библиотеки Ts4B проекта режима, которая отдает личную для текущей версии. Проверятеся путь до папки и возможность записи в нее.  - *.
        /// </summary>
        /// <returns>True - можн записывать и читать в папку. False - нельзя писать и читать в папку</returns>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            // This overload tests the folder that GetFileName writes to, with the AppDomain
            // overrides applied.
            string f1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string f2 = System.IO.Path.Combine(
                GetToolNameFolderName(),
                ConfigAppDomain.GetValue("ApplicationData_SubProductG59_HACK", ConfigAppDomain.GetValue(
                    ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation() ? "ApplicationData_SubProductG59StaticFolder" : "ApplicationData_SubProductG59",
                    Properties.Resources.ApplicationData_SubProductG59)));
            string p = System.IO.Path.Combine(f1, f2);
            string t = p + "\\test_Permissions.txt";
            if (System.IO.Directory.Exists(p))
            {
                try
                {
                    // Write access is tested by actually creating, writing and deleting a probe
                    // file. Any failure counts as not writable.
                    using (System.IO.FileStream fs = new System.IO.FileStream(t, System.IO.FileMode.Create))
                    {
                        using (System.IO.TextWriter w = new System.IO.StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }

                    System.IO.File.Delete(t);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // If the product folder does not exist yet, the test falls back to the %AppData%
                // root.
                t = f1 + "\\test_Permissions.txt";
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(t, System.IO.FileMode.Create))
                    {
                        using (System.IO.TextWriter w = new System.IO.StreamWriter(fs))
                        {
                            w.WriteLine("sometext");
                        }
                    }

                    System.IO.File.Delete(t);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Проверка папки для приложений, где хранятся данные, настройки, библиотеки Ts4B проекта режима, которая отдает личную для текущей версии. Проверятеся путь до папки и возможность записи в нее.  - *.
        /// </summary>
        /// <returns>True - можн записывать и читать в папку. False - нельзя писать и читать в папку</returns>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string t = folder + "\\test_Permissions.txt";
            // A folder that does not exist reports true, because no probe is written.
            if (System.IO.Directory.Exists(folder))
            {
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(t, System.IO.FileMode.Create))
                    {
                        using (System.IO.TextWriter w = new System.IO.StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }

                    System.IO.File.Delete(t);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Десериализует данные из файла. Файл находиться в папке приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// </summary>
        /// <param name="oSerializationClass"></param>
        /// <param name="sFileName">Имя файла с данными (может содержать подпапки)</param>
        /// <param name="catchExceptions"></param>
        /// <returns></returns>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // With catchExceptions, every exception, including ones raised while building the path
            // or creating folders, results in null.
            try
            {
                string sFullPath = ApplicationData.GetFileName(sFileName, false);
                if (File.Exists(sFullPath))
                    return Serializer.DeserializeXml(oSerializationClass, sFullPath, false, false);
                else
                    return null;
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }   
        /// <summary>
        /// Десериализует данные из файла из заданного пути.
        /// </summary>
        /// <param name="oSerializationClass">Класс в который разыменовывается объект</param>
        /// <param name="fullPath">Полный путь к файлу с данными</param>
        /// <returns>Объект разменнованный из файла.</returns>
        public static Object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            else
                return null;
        }

        /// <summary>
        /// Возвращает файл из папки приложения для текущего пользователя c:\\Users\\#User#\\AppData\\.., где хранятся данные для текущей версии и режима продукта и поддерживаемые файлы
        /// </summary>
        /// <param name="sFileName">Имя файла с данными (может содержать подпапки)</param>
        /// <returns></returns>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // The target is overwritten only by a copy that succeeds. All failures are
                // swallowed, so the old file and the target may remain.
                string pathOldFull = GetFileName(pathOld, false);
                string pathNewFull = GetFileName(pathNew, false);
                File.Copy(pathOldFull, pathNewFull, true);
                File.Delete(pathOldFull);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Сериализует данные по полному пути.
        /// </summary>
        /// <param name="oSerializationObject">Объект для сериализации</param>
        /// <param name="fullPath">Имя файла с полным путем</param>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Сериализует данные по полному пути с сохранениме даты записи и создания. 
        /// </summary>
        /// <param name="oSerializationObject">Объект для сериализации.</param>
        /// <param name="fullPath">Файл с данными, полный путь.</param>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            // The data is written to a temporary file that carries the original timestamps, then
            // copied over the target. This keeps the creation and write times. If any step fails,
            // the method writes directly instead.
            if (File.Exists(fullPath))
            {
                try
                {
                    string tempPath = FileNameUtils.GetFileTempName(fullPath);
                    DateTime lastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creationTime = FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, tempPath);

                    FileInfoUtils.SetCreationTime(tempPath, creationTime);
                    FileInfoUtils.SetLastWriteTime(tempPath, lastWriteTime);

                    InputOutputUtilities.CopyFile(tempPath, fullPath);
                    InputOutputUtilities.DeleteFile(tempPath);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string folder1 = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder1);
        }

        /// <summary>
        /// Удаляет файл по указанному полному пути. Все исключения перехватываются.
        /// </summary>
        /// <param name="fullPath"></param>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                System.IO.File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
        }


        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // An existing destination is overwritten only by a copy that succeeds. An empty
            // string means the copy failed.
            string fullFileName = GetFileName(destinationFileName, false);
            try
            {
                File.Copy(sourceFullFileName, fullFileName, true);
                return fullFileName;
            }
            catch
            {
            }

            return string.Empty;
        }

        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName,
            string libraryPath)
        {
            // Any entry stored under the bare, "T4B " or "T4R " name is removed first, then
            // re-added under the "T4B " prefix.
            RemoveFromLibraryPath(application, displayName);
            var paths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            //проверка на наличие, и добавление
            foreach (var item in paths)
            {
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        // Modifying the dictionary inside its foreach is only reached just before
                        // return, so enumeration does not continue afterwards.
                        paths.Remove(item);
                        paths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }

                    return;
                }
            }

            paths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(paths);
        }

        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName,
            string libraryPath)
        {
        }

        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application,
            string displayName)
        {
            try
            {
                var paths = application.ControlledApplication.GetLibraryPaths();
                string displayNameLocal = "T4B " + displayName;
                bool changed = false;
                // Library paths may be stored with or without a prefix. All three variants are
                // cleared. SetLibraryPaths is only called if something changed.
                if (paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    changed = true;
                }

                if (paths.ContainsKey(displayNameLocal))
                {
                    paths.Remove(displayNameLocal);
                    changed = true;
                }

                displayNameLocal = "T4R " + displayName;
                if (paths.ContainsKey(displayNameLocal))
                {
                    paths.Remove(displayNameLocal);
                    changed = true;
                }

                if (changed)
                {
                    application.ControlledApplication.SetLibraryPaths(paths);
                }
            }
            catch
            {
            }
        }
    }
}
