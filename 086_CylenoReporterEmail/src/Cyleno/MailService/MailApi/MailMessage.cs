using System;
using System.Collections.Generic;

namespace Cyleno.MailService.MailApi;

/// <summary>
/// A message as the mail service sends it: the first entity is the body, the rest are attachments.
/// The entity list is kept by reference, so entities added after construction are sent too.
/// </summary>
public class MailMessage
{
    /// <summary>
    /// The lists are stored as given. From, To, Cc and Bcc may be null, and none of those addresses
    /// is then sent. Entities must not be null; more than one entity is sent as multipart/mixed.
    /// </summary>
    public MailMessage(string subject, IReadOnlyList<MailEntity> entities, IReadOnlyList<MailboxAddress> from,
        IReadOnlyList<MailboxAddress> to, IReadOnlyList<MailboxAddress> cc, IReadOnlyList<MailboxAddress> bcc)
    {
        Subject = subject;
        Entities = entities;
        From = from;
        To = to;
        Cc = cc;
        Bcc = bcc;
    }

    public string Subject { get; }

    public IReadOnlyList<MailEntity> Entities { get; }

    public IReadOnlyList<MailboxAddress> From { get; }

    public IReadOnlyList<MailboxAddress> To { get; }

    public IReadOnlyList<MailboxAddress> Cc { get; }

    public IReadOnlyList<MailboxAddress> Bcc { get; }
}

/// <summary>
/// One MIME part; with children it is a multipart and its own bytes are not used.
/// </summary>
public class MailEntity
{
    /// <summary>
    /// ContentType must parse as a MIME type even for a multipart, which takes only its subtype
    /// from it. Null ContentBytes are sent as an empty part. ContentHeaders are applied last, so
    /// they override the fields set from the other arguments.
    /// </summary>
    public MailEntity(string contentType, string contentIid, string contentMd5, string contentDescription,
        IReadOnlyDictionary<string, string> contentHeaders, ContentDisposition contentDispositionAntecedent,
        ContentTransferEncoding contentTransferEncoding, byte[] contentBytes, IReadOnlyList<MailEntity> children)
    {
        ContentType = contentType;
        ContentIid = contentIid;
        ContentMd5 = contentMd5;
        ContentDescription = contentDescription;
        ContentHeaders = contentHeaders;
        ContentDispositionAntecedent = contentDispositionAntecedent;
        ContentTransferEncoding = contentTransferEncoding;
        ContentBytes = contentBytes;
        Children = children;
    }

    public string ContentType { get; }

    public string ContentIid { get; }

    public string ContentMd5 { get; }

    public string ContentDescription { get; }

    public IReadOnlyDictionary<string, string> ContentHeaders { get; }

    public ContentDisposition ContentDispositionAntecedent { get; }

    public ContentTransferEncoding ContentTransferEncoding { get; }

    public byte[] ContentBytes { get; }

    public IReadOnlyList<MailEntity> Children { get; }
}

public class MailboxAddress
{
    /// <summary>
    /// A null Route is sent as an empty route.
    /// </summary>
    public MailboxAddress(string name, IEnumerable<string> route, string address)
    {
        Name = name;
        Route = route;
        Address = address;
    }

    public string Name { get; }

    public IEnumerable<string> Route { get; }

    public string Address { get; }
}

public class ContentDisposition
{
    /// <summary>
    /// Headers are added after FileName, so a "filename" key among them replaces FileName.
    /// </summary>
    public ContentDisposition(ContentDispositionType disposition, IReadOnlyDictionary<string, string> headers, string fileName,
        DateTimeOffset? creationDate, DateTimeOffset? modificationDate, DateTimeOffset? readDate)
    {
        Disposition = disposition;
        Headers = headers;
        FileName = fileName;
        CreationDate = creationDate;
        ModificationDate = modificationDate;
        ReadDate = readDate;
    }

    public ContentDispositionType Disposition { get; }

    /// <summary>
    /// Further parameters of the Content-Disposition header.
    /// </summary>
    public IReadOnlyDictionary<string, string> Headers { get; }

    public string FileName { get; }

    public DateTimeOffset? CreationDate { get; }

    public DateTimeOffset? ModificationDate { get; }

    public DateTimeOffset? ReadDate { get; }
}

/// <summary>
/// Anything other than Inline is sent as an attachment.
/// </summary>
public enum ContentDispositionType
{
    Attachment,
    Inline
}

/// <summary>
/// Anything other than Base64 is sent quoted-printable.
/// </summary>
public enum ContentTransferEncoding
{
    QuotedPrintable,
    Base64
}
