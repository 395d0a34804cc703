/*
 * Converts every stored user password from an older encrypted form to the form that
 * Encryption.EncryptData produces. Up opens its own SqlConnection from CollectorDbMigration.Config
 * and reads all UserId and Password pairs while the migration is being built. It decrypts each
 * password with DecryptOldPassword, re-encrypts it, and queues one UPDATE per user through
 * migrationBuilder.Sql, so the writes happen only when Entity Framework executes the migration's
 * operations. A row whose conversion throws is logged and keeps its stored value. Down queues
 * nothing, and BuildTargetModel repeats the model unchanged because only data changes here.
 */
using Collector.ExtPlatform.Utils;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Migrations
{
    [DbContext(typeof(CollectorDbContext))]
    [Migration("20210409114735_ReEncryptPasswords")]
    public class ReEncryptPasswords : Migration
    {
        /// <summary>
        /// The value 128 is used in bits as the AES block size. The key is also 128 bits, but only
        /// because GetBytes(16) asks for 16 bytes.
        /// </summary>
        private const int Keysize = 128;
        /// <summary>
        /// Both this count and PassKey must be the ones the old values were encrypted with; any
        /// other values derive a different key, and decryption then fails.
        /// </summary>
        private const int DerivationIterations = 1000;
        private const string PassKey = "<PASS_KEY>";
        /// <summary>
        /// This suffix marks a stored value as encrypted in the old form; a value without it is
        /// treated as plain text.
        /// </summary>
        private const string CryptedStringPostfix = ":27484CDADB05";

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The reader stays open for the whole loop, but migrationBuilder.Sql does not execute
            // anything, so no second command ever runs on this connection while the reader is
            // open.
            using (SqlConnection connection = new SqlConnection(CollectorDbMigration.Config.ConnectionString))
            {
                connection.Open();

                using (SqlCommand command = new SqlCommand($"SELECT UserId, Password FROM [{CollectorDbMigration.CollectorDbDefaultSchema}].Users", connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                // Password is a required column, so the string cast holds for
                                // normal rows; if the cast does throw, it is caught below like any
                                // other failure for that row.
                                Guid id = (Guid)reader["UserId"];
                                string newPassword = Encryption.EncryptData(DecryptOldPassword((string)reader["Password"]));
                                // The new value is placed inside a T-SQL string literal, so each
                                // single quote is doubled to keep the literal closed in the right
                                // place.
                                string escapedPassword = newPassword?.Replace("'", "''");
                                // The Guid is written in its hyphenated text form, which SQL
                                // Server converts for the comparison with the uniqueidentifier
                                // UserId.
                                string updateQuery = $"UPDATE [{CollectorDbMigration.CollectorDbDefaultSchema}].Users SET Password = '{escapedPassword}' WHERE UserId = '{id}'";
                                // This only records an operation on the builder; the UPDATE is
                                // sent when the migration's operations are executed.
                                migrationBuilder.Sql(updateQuery);
                            }
                            catch(Exception ex)
                            {
                                // Logging and carrying on means a single bad row does not stop the
                                // other users from being converted; the failing user keeps the old
                                // stored value.
                                CollectorDbMigration.Log.FunctionError(ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Because nothing is queued here, rolling back this migration leaves the passwords in
        /// their new form.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }

        /// <summary>
        /// After the suffix is stripped, the Base64 bytes are laid out as 16 bytes of salt, then a
        /// 16-byte IV, then the ciphertext. For example, a 5-byte UTF-8 password is padded to one
        /// 16-byte block, so the decoded buffer is 48 bytes: 0–15 salt, 16–31 IV, 32–47 ciphertext.
        /// The read loop then returns 5 bytes.
        /// </summary>
        protected static string DecryptOldPassword(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // A plain-text value is returned unchanged, so Up passes it straight to EncryptData.
            if (!value.EndsWith(CryptedStringPostfix, StringComparison.InvariantCulture))
            {
                return value;
            }

            // remove crypted string postfix
            value = value.Substring(0, value.Length - CryptedStringPostfix.Length);

            // Text that is not valid Base64 throws FormatException here, and Up catches it for
            // that row.
            byte[] encrDataBytes = Convert.FromBase64String(value);
            byte[] salt = Enumerable.Take(encrDataBytes, 16).ToArray();
            byte[] iv = Enumerable.Take(Enumerable.Skip(encrDataBytes, 16), 16).ToArray();
            byte[] encryptedData = Enumerable.Take(Enumerable.Skip(encrDataBytes, 32), encrDataBytes.Length - 32).ToArray();

            // PBKDF2 over PassKey with the salt stored in each value. The same salt, password and
            // iteration count always give the same key, and that is what makes decryption
            // possible.
            using (var rfc2898DeriveBytes = new Rfc2898DeriveBytes(PassKey, salt, DerivationIterations, HashAlgorithmName.SHA1))
            {
                // A 16-byte key selects AES-128.
                byte[] keyBytes = rfc2898DeriveBytes.GetBytes(16);

                using (Aes aes = Aes.Create())
                {
                    // 128 bits is the only block size AES allows, and it is why the IV slice above
                    // is 16 bytes.
                    aes.BlockSize = Keysize;
                    aes.Mode = CipherMode.CBC;
                    // The decryptor removes the PKCS7 padding, so the plaintext is shorter than
                    // the ciphertext. A wrong key usually shows up as a padding error thrown while
                    // reading.
                    aes.Padding = PaddingMode.PKCS7;

                    using (var decryptor = aes.CreateDecryptor(keyBytes, iv))
                    {
                        using (var memoryStream = new MemoryStream(encryptedData))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // The buffer is sized to the ciphertext, which is never shorter
                                // than the unpadded plaintext. Read may return fewer bytes than
                                // asked for, so the loop runs until it returns 0, and count ends
                                // as the real plaintext length.
                                byte[] rawBytes = new byte[encryptedData.Length];
                                var count = 0;
                                int read;
                                while ((read = cryptoStream.Read(rawBytes, count, rawBytes.Length - count)) > 0)
                                {
                                    count += read;
                                }
                                memoryStream.Close();
                                cryptoStream.Close();
                                // Only the first count bytes are decoded, so the unused zero bytes
                                // at the end of the buffer are left out.
                                return Encoding.UTF8.GetString(rawBytes, 0, count);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This describes the same model as CompositeCollectionsMigration's target, because this
        /// migration changes data only.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength takes Keysize, which is also 128, the same number the earlier
            // snapshot writes as a literal; changing Keysize would change this annotation as well.
            modelBuilder
                .HasDefaultSchema(CollectorDbMigration.CollectorDbDefaultSchema)
                .HasAnnotation("ProductVersion", "2.2.6")
                .HasAnnotation("Relational:MaxIdentifierLength", Keysize)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbCollection", b =>
            {
                b.Property<Guid>("CollectionId")
                    .ValueGeneratedOnAdd();

                b.Property<Guid>("CollectionClass");

                b.Property<string>("CollectionName")
                    .HasMaxLength(1024);

                b.Property<DateTimeOffset?>("LastObjectChangeTime");

                b.Property<DateTimeOffset?>("LossTime");

                b.Property<string>("PartId")
                    .HasMaxLength(1024);

                b.Property<int>("State");

                b.Property<string>("StateDescription");

                b.Property<Guid>("TaskId");

                b.Property<DateTimeOffset>("UpdateTime");

                b.HasKey("CollectionId");

                b.HasIndex("TaskId");

                b.HasIndex("CollectionClass", "TaskId");

                b.HasIndex("CollectionClass", "TaskId", "PartId");

                b.ToTable("Collections");
            });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbHost", b =>
            {
                b.Property<Guid>("HostId")
                    .ValueGeneratedOnAdd();

                b.Property<DateTimeOffset>("LastUseTime");

                b.Property<string>("Name")
                    .IsRequired();

                b.HasKey("HostId");

                b.ToTable("Hosts");
            });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbRecord", b =>
            {
                b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTimeOffset>("ChangeTime");

                b.Property<Guid>("CollectionId");

                b.Property<DateTimeOffset?>("LossTime");

                b.Property<string>("RecordData")
                    .IsRequired();

                b.Property<string>("RecordKey")
                    .IsRequired()
                    .HasMaxLength(1024);

                b.Property<int>("RecordKeyHash");

                b.HasKey("Id");

                b.HasIndex("CollectionId");

                b.HasIndex("CollectionId", "RecordKey");

                b.HasIndex("CollectionId", "RecordKeyHash");

                b.ToTable("Records");
            });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbTask", b =>
            {
                b.Property<Guid>("TaskId")
                    .ValueGeneratedOnAdd();

                b.Property<Guid>("HostId");

                b.Property<string>("InfrastructureId");

                b.Property<DateTimeOffset>("LastUseTime");

                b.Property<string>("PlatformId");

                b.Property<string>("PlatformName");

                b.Property<string>("PlatformUrl");

                b.Property<int>("State");

                b.Property<string>("StateDescription");

                b.Property<string>("TaskName")
                    .HasMaxLength(1024);

                b.Property<int>("TaskType");

                b.Property<Guid>("UserId");

                b.HasKey("TaskId");

                b.HasIndex("HostId");

                b.HasIndex("UserId");

                b.ToTable("Tasks");
            });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbUser", b =>
            {
                b.Property<Guid>("UserId")
                    .ValueGeneratedOnAdd();

                b.Property<DateTimeOffset>("LastUseTime");

                b.Property<string>("Name")
                    .IsRequired();

                // This is the column that Up reads and rewrites for each user.
                b.Property<string>("Password")
                    .IsRequired();

                b.HasKey("UserId");

                b.ToTable("Users");
            });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbCollection", b =>
            {
                b.HasOne("Collector.ExtPlatform.Models.DbTask", "Task")
                    .WithMany("Collections")
                    .HasForeignKey("TaskId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbRecord", b =>
            {
                b.HasOne("Collector.ExtPlatform.Models.DbCollection", "Collection")
                    .WithMany("Records")
                    .HasForeignKey("CollectionId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity("Collector.ExtPlatform.Models.DbTask", b =>
            {
                b.HasOne("Collector.ExtPlatform.Models.DbHost", "Host")
                    .WithMany("Tasks")
                    .HasForeignKey("HostId")
                    .OnDelete(DeleteBehavior.Cascade);

                // As in the earlier snapshot, deleting a user cascades to that user's tasks and
                // from there to their collections and records.
                b.HasOne("Collector.ExtPlatform.Models.DbUser", "User")
                    .WithMany("Tasks")
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade);
            });
        }
    }
}
