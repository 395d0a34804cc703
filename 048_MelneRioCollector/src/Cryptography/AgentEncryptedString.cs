namespace MelneRio.Collector.Cryptography
{
   using System;
   using System.Text;

   using MelneRio.Collector.Cryptography.Interfaces;

   /// <summary>
   /// Класс для работы шифрованными строками на стороне MelneRio Agent
   /// </summary>
   public static class AgentEncryptedString
   {
      /// <summary>
      /// Guards only the setting of the provider. Reads of it take no lock.
      /// </summary>
      private static readonly object Lock = new();

      private static ICollectorEncryptionProvider? _encryptionProvider;

      /// <summary>
      /// Устанавливает провайдер шифрования
      /// </summary>
      /// <param name="encryptionProvider">Провайдер шифрования</param>
      /// <exception cref="InvalidOperationException">Если провайдер уже был установлен</exception>
      public static void SetEncryptionProvider(ICollectorEncryptionProvider encryptionProvider)
      {
         // This check runs without the lock and is repeated inside it, so two concurrent callers
         // cannot both set the provider. The later caller always gets an exception.
         if (_encryptionProvider != null)
         {
            throw new InvalidOperationException("Encryption provider is already set");
         }

         lock (Lock)
         {
            if (_encryptionProvider != null)
            {
               throw new InvalidOperationException("Encryption provider is already set");
            }
            _encryptionProvider = encryptionProvider;
         }
      }

      /// <summary>
      /// Возвращает провайдер шифрования
      /// </summary>
      /// <returns>Провайдер шифрования</returns>
      /// <exception cref="InvalidOperationException">Если провайдер не был установлен</exception>
      private static ICollectorEncryptionProvider GetEncryptionProvider()
      {
         // Throws until SetEncryptionProvider has been called once.
         return _encryptionProvider ??
                throw new InvalidOperationException("Encryption provider is not set");
      }

      /// <summary>
      /// Зашифровывает указанную строку
      /// </summary>
      /// <param name="value">Строка для шифрования</param>
      /// <returns>Зашифрованная строка</returns>
      public static string Encrypt(string value)
      {
         // A new encryptor is obtained for each call and disposed when the call returns.
         using var encryptor = GetEncryptionProvider().GetEncryptor();
         // The output is Base64 of the encrypted UTF-8 bytes. Decrypt expects exactly this form.
         return Convert.ToBase64String(encryptor.Encrypt(Encoding.UTF8.GetBytes(value)));
      }

      /// <summary>
      /// Расшифровывает указанную строку
      /// </summary>
      /// <param name="value">Строка для расшифровывания</param>
      /// <returns>Расшифрованная строка</returns>
      public static string Decrypt(string value)
      {
         using var encryptor = GetEncryptionProvider().GetEncryptor();
         var decryptedBytes = encryptor.Decrypt(Convert.FromBase64String(value));
         return Encoding.UTF8.GetString(decryptedBytes);
      }
   }
}
