/*
 * Describes one OEM element for XML serialization: twelve string properties, each backed by a
 * private field and mapped to a child element of the same name. Values pass through unchanged,
 * with no parsing or validation, so URLs, image names and the version number all stay plain text.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

/// <summary>
/// AnonymousType keeps the class from producing a named schema type, while XmlRoot also lets an OEM
/// element be read or written as a document root by itself; DebuggerStepThrough makes the debugger
/// step over these accessors.
/// </summary>
[Serializable, DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.42"), XmlRoot(Namespace="", IsNullable=false), XmlType(AnonymousType=true), DebuggerStepThrough]
public class OEM
{
    /// <summary>
    /// Under the usual XmlSerializer behaviour, elements are written in property declaration order,
    /// a property left null is omitted on write, and an element missing from the input leaves its
    /// field null.
    /// </summary>
    private string homePageField;
    private string icoNameField;
    private string instantmessageAdUrlField;
    private string instantMessageUrlField;
    private string loginBtnImgField;
    private string loginPicField;
    private string mainFormToolButtonIconField;
    private string mainFormToolButtonTextField;
    private string mainFormToolButtonUrlField;
    private string productNameField;
    private string versionNumField;
    private string videolistAdUrlField;

    /// <summary>
    /// Unqualified form writes the child element without a namespace prefix, matching the empty
    /// namespace declared on the class.
    /// </summary>
    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string HomePage
    {
        get
        {
            return this.homePageField;
        }
        set
        {
            this.homePageField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string IcoName
    {
        get
        {
            return this.icoNameField;
        }
        set
        {
            this.icoNameField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string InstantmessageAdUrl
    {
        get
        {
            return this.instantmessageAdUrlField;
        }
        set
        {
            this.instantmessageAdUrlField = value;
        }
    }

    /// <summary>
    /// Element names match case-sensitively, so this element and InstantmessageAdUrl above must
    /// appear in the XML with exactly their own capitalization.
    /// </summary>
    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string InstantMessageUrl
    {
        get
        {
            return this.instantMessageUrlField;
        }
        set
        {
            this.instantMessageUrlField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string LoginBtnImg
    {
        get
        {
            return this.loginBtnImgField;
        }
        set
        {
            this.loginBtnImgField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string LoginPic
    {
        get
        {
            return this.loginPicField;
        }
        set
        {
            this.loginPicField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string MainFormToolButtonIcon
    {
        get
        {
            return this.mainFormToolButtonIconField;
        }
        set
        {
            this.mainFormToolButtonIconField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string MainFormToolButtonText
    {
        get
        {
            return this.mainFormToolButtonTextField;
        }
        set
        {
            this.mainFormToolButtonTextField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string MainFormToolButtonUrl
    {
        get
        {
            return this.mainFormToolButtonUrlField;
        }
        set
        {
            this.mainFormToolButtonUrlField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string ProductName
    {
        get
        {
            return this.productNameField;
        }
        set
        {
            this.productNameField = value;
        }
    }

    /// <summary>
    /// Kept as a string, so whatever version text the XML holds is accepted as is.
    /// </summary>
    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string VersionNum
    {
        get
        {
            return this.versionNumField;
        }
        set
        {
            this.versionNumField = value;
        }
    }

    [XmlElement(Form=XmlSchemaForm.Unqualified)]
    public string VideolistAdUrl
    {
        get
        {
            return this.videolistAdUrlField;
        }
        set
        {
            this.videolistAdUrlField = value;
        }
    }
}
