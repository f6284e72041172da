/*
 * Holds one document record as plain properties, with its raw content in the nullable Data byte
 * array beside FileName, DocType and Comments; only Id is non-nullable.
 */
using System;

namespace NewWellavioAdmin.Server.Models;

public class WellavioUserDoc
{
    public int Id { get; set; }

    public int? UserId { get; set; }

    public byte[]? Data { get; set; }

    public int? DocType { get; set; }

    public string? Comments { get; set; }

    public string? FileName { get; set; }

    public DateTime? TheDate { get; set; }

    public int? AdminId { get; set; }
}
