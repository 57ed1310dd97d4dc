using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace pb_message
{
  /// <summary>
  /// One hero of the list in PlayerHerosMsg. None of its fields are known here; whatever a peer sends
  /// is kept through the extension object and written back unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerHeroMsg")]
  public class PlayerHeroMsg : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
