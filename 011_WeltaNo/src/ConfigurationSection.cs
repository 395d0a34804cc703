/*
 * Builds a small configuration fragment in memory and encrypts it with the DPAPI
 * protected-configuration provider. The fragment is either an identity element with three
 * attributes or a connectionStrings element holding one add entry. Each public method creates a
 * fresh XmlDocument, fills in its root element, passes that element to EncriptSection and returns
 * the text inside the encrypted result. If any step throws, the exception message is returned in
 * place of the encrypted text.
 */
using System;
using System.Xml;
using System.Configuration;

namespace WeltaNo
{
	public class ConfigurationSection
	{
		public ConfigurationSection()
		{

		}

		/// <summary>
		/// 加密Identity节功能
		/// </summary>
		/// <param name="impersonate">是否模拟</param>
		/// <param name="userName">执行用户</param>
		/// <param name="password">用户密码</param>

        public string EncryptIdentityString(string impersonate, string userName, string password)
        {
            try
            {
                XmlDocument ConfigXml = new XmlDocument();
                ConfigXml.LoadXml("<identity ></identity >");

                // The document node itself is used here, so ChildNodes.Item(0) below is the
                // identity root element.
                XmlNode EncrypteConfigNode = ConfigXml;

                XmlAttribute impersonateAttr = ConfigXml.CreateAttribute("impersonate");

                XmlAttribute userNameAttr = ConfigXml.CreateAttribute("userName");

                XmlAttribute passwordAttr = ConfigXml.CreateAttribute("password");

                impersonateAttr.Value = impersonate;

                userNameAttr.Value = userName;

                passwordAttr.Value = password;

                // All three attributes go onto the root element in this order: impersonate,
                // userName, password.
                EncrypteConfigNode.ChildNodes.Item(0).Attributes.Append(impersonateAttr);
                EncrypteConfigNode.ChildNodes.Item(0).Attributes.Append(userNameAttr);
                EncrypteConfigNode.ChildNodes.Item(0).Attributes.Append(passwordAttr);

                XmlNode ENode = EncriptSection(EncrypteConfigNode.ChildNodes.Item(0));

                // The wrapper holds one child, the encrypted element, so its InnerText joins all
                // text beneath that element, which is the encrypted value.
                return ENode.ChildNodes[ENode.ChildNodes.Count - 1].InnerText;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
		/// <summary>
		/// 加密connectionString节功能
		/// </summary>
		/// <param name="c">连接字符串</param>
		/// <param name="cstrName">连接字符串名称</param>

        public string EncryptConnectionString(string c, string cstrName)
        {

            try
            {

                XmlDocument ConfigXml = new XmlDocument();

                ConfigXml.LoadXml("<connectionStrings></connectionStrings>");

                XmlElement root = null;

                XmlNode EncrypteConfigNode = root;

                if (EncrypteConfigNode == null)
                { EncrypteConfigNode = ConfigXml; }


                // The add element is created by the same document so that it can be appended to
                // its root.
                XmlNode Enode = ConfigXml.CreateElement("add");

                XmlAttribute nameAttr = ConfigXml.CreateAttribute("name");

                XmlAttribute connectionStringAttr = ConfigXml.CreateAttribute("connectionString");

                nameAttr.Value = cstrName;

                connectionStringAttr.Value = c;

                Enode.Attributes.Append(nameAttr);
                Enode.Attributes.Append(connectionStringAttr);


                // The add entry becomes the only child of the connectionStrings root.
                EncrypteConfigNode.ChildNodes.Item(0).AppendChild(Enode);

                XmlNode ENode = EncriptSection(EncrypteConfigNode.ChildNodes.Item(0));

                return ENode.ChildNodes[ENode.ChildNodes.Count - 1].InnerText;

            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }

		/// <summary>
		/// 节点加密
		/// </summary>
		/// <param name="node">加密前的节点</param>
		/// <returns>加密后的节点</returns>
		protected XmlNode EncriptSection(XmlNode node)
		{
			DpapiProtectedConfigurationProvider provider=new DpapiProtectedConfigurationProvider();
			XmlNode encryptedNode=provider.Encrypt(node);

			// The new element is created by the same document and named after the input element,
			// for example identity, but it is not attached to the tree.
			XmlNode newNode=node.OwnerDocument.CreateElement(node.Name);
			// Assigning OuterXml to InnerXml parses the encrypted markup back in as the single
			// child of the new element.
			newNode.InnerXml=encryptedNode.OuterXml;

			XmlAttribute providerAttribute=
				node.OwnerDocument.CreateAttribute("configProtectionProvider");
			// The attribute marks the element as protected by the provider registered under this
			// name.
			providerAttribute.Value="DataProtectionConfigurationProvider";
			newNode.Attributes.Append(providerAttribute);
			return newNode;
		}
	}
}
