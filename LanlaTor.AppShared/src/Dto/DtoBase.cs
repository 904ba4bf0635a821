/*
 * Data contracts serialized by WebApi. DtoBase carries the Authentication that WebApi fills in,
 * plus common Id, Ok and Message fields; subclasses add payloads, and DtoEncrypted holds an
 * Encryption result.
 */
using System;

namespace LanlaTor.AppShared.Dto
{
    public class DtoBase
    {
        public DtoWebApiAuth Authentication { get; set; }

        public int Id { get; set; }
        public bool Ok { get; set; }
        public string Message { get; set; }
    }

    public class DtoError : DtoBase
    {
        public string Location { get; set; }
        public string Short { get; set; }
        public string Long { get; set; }
        public DateTime? DateTime { get; set; }
        public string Os { get; set; }
        public string OsVersion { get; set; }
        public string AppVersion { get; set; }
    }

    /// <summary>
    /// Data is the IV-prefixed ciphertext from Encryption.Encrypt; Json.NET writes it as base64 and
    /// fills it back through the constructor's data parameter.
    /// </summary>
    public class DtoEncrypted
    {
        public byte[] Data { get; set; }

        public DtoEncrypted(byte[] data)
        {
            Data = data;
        }
    }

    /// <summary>
    /// DtoResponse is not a DtoBase, so WebApi never adds credentials to it; its defaults mark it
    /// as not ok, with Id -1.
    /// </summary>
    public class DtoResponse
    {
        public int Id { get; set; }
        public bool Ok { get; set; }
        public string Message { get; set; }
        public string ResourceString { get; set; }
        public DtoResponse()
        {
            Id = -1;
            Ok = false;
            Message = null;
            ResourceString = null;
        }
    }

    public class DtoUser : DtoBase
    {
        public int UserId { get; set; }
        public Guid UserGuid { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string UserImageUrl { get; set; }
        public DateTime Joined { get; set; }
        public DateTime? LastActive { get; set; }
        public DtoUser()
        {
            UserId = -1;
        }
    }
}
