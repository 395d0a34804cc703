/*
 * Body for saving a credential. Type is required and bound under the name "Type". Length limits on
 * the user name, password and description are checked by model validation.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.Credentials;

namespace Cyleno.Reporter.WebApiService.Models;

public class CredentialSaveRequest
{
    [BindProperty(Name = "Type"), DefaultValue("Password"), Filters.SwaggerAvailableValues(typeof(CredentialsTypeRequest)), Required]
    public string Type { get; set; }

    [StringLength(100)]
    public string UserName { get; set; }

    [StringLength(255)]
    public string Password { get; set; }

    [StringLength(1000)]
    public string Description { get; set; }

    /// <summary>
    /// The SSH key fields carry no length or required checks.
    /// </summary>
    public string SshKey { get; set; }
    public string SshKeyPassword { get; set; }

}
