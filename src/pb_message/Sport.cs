/*
 * Defines protobuf-net message contracts: plain classes whose properties map to numbered protobuf
 * fields, covering hero and item lists, item page requests, point and prepaid records, register
 * requests and replies, resource change requests and several status replies. Each value sits in a
 * private backing field behind a get/set property, and the ProtoMember attributes fix the field
 * number and encoding that protobuf-net reads by reflection when it encodes or decodes an
 * instance. No class calls another; the only links are nesting, where a list or a reference holds
 * another contract type. Each class also keeps one extension object per instance, into which the
 * serializer puts fields it does not recognise so they can be written back out on a later encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace pb_message
{
  /// <summary>
  /// Wraps a repeated field 1 of PlayerHeroMsg entries. Each entry is written as its own
  /// length-delimited record tagged 1, so an empty list adds nothing to the encoded bytes and
  /// decodes back to an empty list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerHerosMsg")]
  public class PlayerHerosMsg : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The list is created once and the property has no setter, so protobuf-net appends decoded
    /// entries into this same instance. Decoding into an object that already holds entries adds to
    /// them rather than replacing them, so callers that reuse an instance must clear the list
    /// first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerHeroMsg> _playerHeros = new global::System.Collections.Generic.List<PlayerHeroMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"playerHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerHeroMsg> playerHeros
    {
      get { return _playerHeros; }
    }
  
    /// <summary>
    /// Starts as null and is only created when the serializer or a caller asks for it with
    /// createIfMissing true. It holds the raw bytes of any fields whose numbers this class does not
    /// declare, so they are written back out on the next encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly so it stays off the public surface of the class. Passing the field by
    /// ref lets the library helper store a newly created extension object here; with
    /// createIfMissing false it returns whatever is stored, which may still be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a repeated field 1 of PlayerItemMsg entries. It has the same shape and append-on-decode
  /// behaviour as the hero list above.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerItemList")]
  public class PlayerItemList : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Read-only list that the serializer fills in place. Each PlayerItemMsg becomes one field-1
    /// record. For example, three items give three separate length-delimited records, and they
    /// decode back in the order they were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerItemMsg> _player_item = new global::System.Collections.Generic.List<PlayerItemMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"player_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerItemMsg> player_item
    {
      get { return _player_item; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Pairs an item_id with a num, both as plain 32-bit varints. An instance where both are zero
    /// encodes to zero bytes, because each field equals its DefaultValue and is skipped.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerItemMsg")]
  public class PlayerItemMsg : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// TwosComplement writes the int as an ordinary varint. For example, item_id 5 encodes as key
    /// byte 0x08 (field 1 shifted left 3, wire type 0) followed by 0x05, two bytes in all. A value
    /// of 0 matches DefaultValue and is not written, and a reader then keeps the field initializer,
    /// which is also 0.
    /// </summary>
    private int _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

      /// <summary>
      /// Negative values are sign-extended to 64 bits before varint encoding. num = -1 therefore
      /// costs ten payload bytes plus the key, while num = 300 costs two payload bytes (0xAC 0x02).
      /// </summary>
      private int _num;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int num
      {
          get { return _num; }
          set { _num = value; }
      }

      /// <summary>
      /// Holds unknown fields for this message, as in the classes above.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying only page_id. A request for page 0 encodes to an empty byte array, since 0 is
  /// the DefaultValue; the receiver sees no field and keeps its own initializer of 0, so the two
  /// cases cannot be told apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerItemReq")]
  public class PlayerItemReq : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Keep the initializer and the DefaultValue equal. An omitted field decodes to whatever the
    /// initializer sets, not to the attribute value, so a mismatch would change what a skipped zero
    /// reads back as.
    /// </summary>
    private int _page_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page_id
    {
      get { return _page_id; }
      set { _page_id = value; }
    }

  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries string and int fields numbered 1 through 6 in declaration order. Every string starts
  /// as string.Empty, so a freshly constructed or decoded instance returns empty strings, not null,
  /// for fields that were never set or sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PointReq")]
  public class PointReq : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// An empty string equals the DefaultValue("") and is omitted on encode. A non-empty value is
    /// written as key 0x0A (field 1, wire type 2), then a length varint, then the UTF-8 bytes.
    /// </summary>
    private string _account_id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

      /// <summary>
      /// Field 2 is a separate string from account_id; both may be sent together and each is
      /// skipped only when empty.
      /// </summary>
      private string _old_accountid = string.Empty;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string old_accountid
      {
          get { return _old_accountid; }
          set { _old_accountid = value; }
      }

    /// <summary>
    /// Signed int on the wire as a plain varint, so negative values take ten payload bytes;
    /// re_point = -5 encodes as key 0x18 and then ten bytes.
    /// </summary>
    private int _re_point;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"re_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_point
    {
      get { return _re_point; }
      set { _re_point = value; }
    }

      /// <summary>
      /// Sent as one opaque string. Nothing in this class parses or checks what the text holds, so
      /// any structure inside it is left to the code that fills and reads it.
      /// </summary>
      private string _point_dict = string.Empty;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"point_dict", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string point_dict
      {
          get { return _point_dict; }
          set { _point_dict = value; }
      }

          /// <summary>
          /// Plain int field 5, skipped when zero.
          /// </summary>
          private int _point_cost;
          [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
          public int point_cost
          {
              get { return _point_cost; }
              set { _point_cost = value; }
          }

              /// <summary>
              /// Time value kept as text, not as a date type; no parsing or format check happens
              /// here, so the sender and receiver must agree on the format between themselves.
              /// </summary>
              private string _c_time = string.Empty;
              [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"c_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string c_time
              {
                  get { return _c_time; }
                  set { _c_time = value; }
              }

              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries nineteen fields numbered 1 through 19 in declaration order, mixing strings and ints.
  /// Fields 1 to 15 fit a one-byte key, while 16 to 19 need a two-byte key, because the key is
  /// (field &lt;&lt; 3) | wire type and any key of 128 or more spills into a second varint byte.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrepaidReq")]
  public class PrepaidReq : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Each string field in this class starts empty and is omitted on encode while it stays empty.
    /// </summary>
    private string _account_id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

      private string _old_accountid = string.Empty;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string old_accountid
      {
          get { return _old_accountid; }
          set { _old_accountid = value; }
      }

      private string _c_time = string.Empty;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"c_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string c_time
      {
          get { return _c_time; }
          set { _c_time = value; }
      }

      private string _app_channel = string.Empty;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"app_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string app_channel
      {
          get { return _app_channel; }
          set { _app_channel = value; }
      }

          private string _mac_addr = string.Empty;
          [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mac_addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
          public string mac_addr
          {
              get { return _mac_addr; }
              set { _mac_addr = value; }
          }

              private string _udid = string.Empty;
              [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"udid", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string udid
              {
                  get { return _udid; }
                  set { _udid = value; }
              }

              /// <summary>
              /// Plain int varint under field 7. Zero is omitted, so a receiver cannot tell a level
              /// of 0 from a missing value.
              /// </summary>
              private int _role_level;
              [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"role_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int role_level
              {
                  get { return _role_level; }
                  set { _role_level = value; }
              }

              private string _pay_channel = string.Empty;
              [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pay_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string pay_channel
              {
                  get { return _pay_channel; }
                  set { _pay_channel = value; }
              }

                  /// <summary>
                  /// The next four ints (fields 9 to 12) are independent values. The class does not
                  /// relate them, so nothing keeps them consistent with one another, and callers
                  /// must set each one.
                  /// </summary>
                  private int _yuanbao;
                  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"yuanbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  [global::System.ComponentModel.DefaultValue(default(int))]
                  public int yuanbao
                  {
                      get { return _yuanbao; }
                      set { _yuanbao = value; }
                  }

                  private int _cash;
                  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  [global::System.ComponentModel.DefaultValue(default(int))]
                  public int cash
                  {
                      get { return _cash; }
                      set { _cash = value; }
                  }

                  /// <summary>
                  /// Field 11 is separate from field 12 (left_free_yuanbao); each is encoded on its
                  /// own and skipped when zero.
                  /// </summary>
                  private int _left_yuanbao;
                  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"left_yuanbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  [global::System.ComponentModel.DefaultValue(default(int))]
                  public int left_yuanbao
                  {
                      get { return _left_yuanbao; }
                      set { _left_yuanbao = value; }
                  }

                  private int _left_free_yuanbao;
                  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"left_free_yuanbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  [global::System.ComponentModel.DefaultValue(default(int))]
                  public int left_free_yuanbao
                  {
                      get { return _left_free_yuanbao; }
                      set { _left_free_yuanbao = value; }
                  }

                  /// <summary>
                  /// Stored as text like the other time fields, with no conversion on either side
                  /// of the wire.
                  /// </summary>
                  private string _pay_time = string.Empty;
                  [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"pay_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue("")]
                  public string pay_time
                  {
                      get { return _pay_time; }
                      set { _pay_time = value; }
                  }

                  /// <summary>
                  /// Plain int field 14, not an enum, so any int value passes through unchanged.
                  /// </summary>
                  private int _pay_method;
                  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"pay_method", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  [global::System.ComponentModel.DefaultValue(default(int))]
                  public int pay_method
                  {
                      get { return _pay_method; }
                      set { _pay_method = value; }
                  }

                  /// <summary>
                  /// String field 15, the last one whose key fits in one byte (15 &lt;&lt; 3 | 2 =
                  /// 122).
                  /// </summary>
                  private string _sn = string.Empty;
                  [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"sn", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue("")]
                  public string sn
                  {
                      get { return _sn; }
                      set { _sn = value; }
                  }

                      /// <summary>
                      /// First field that needs a two-byte key: (16 &lt;&lt; 3) | 2 = 130, written
                      /// as 0x82 0x01, then the length and the UTF-8 text.
                      /// </summary>
                      private string _prepaid_detail = string.Empty;
                      [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"prepaid_detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue("")]
                      public string prepaid_detail
                      {
                          get { return _prepaid_detail; }
                          set { _prepaid_detail = value; }
                      }

                          /// <summary>
                          /// An int read as given; a zero value is dropped on encode, so a sent 0
                          /// and an absent field both decode to 0.
                          /// </summary>
                          private int _pay_state;
                          [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"pay_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                          [global::System.ComponentModel.DefaultValue(default(int))]
                          public int pay_state
                          {
                              get { return _pay_state; }
                              set { _pay_state = value; }
                          }

                              /// <summary>
                              /// Field 18, key (18 &lt;&lt; 3) | 0 = 144, written as 0x90 0x01
                              /// before the value.
                              /// </summary>
                              private int _win_level;
                              [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"win_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                              [global::System.ComponentModel.DefaultValue(default(int))]
                              public int win_level
                              {
                                  get { return _win_level; }
                                  set { _win_level = value; }
                              }

                              /// <summary>
                              /// Field 19 is the highest number in this class; an unknown number
                              /// above it from a newer sender goes into the extension object rather
                              /// than being lost.
                              /// </summary>
                              private int _prepaid_type;
                              [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"prepaid_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                              [global::System.ComponentModel.DefaultValue(default(int))]
                              public int prepaid_type
                              {
                                  get { return _prepaid_type; }
                                  set { _prepaid_type = value; }
                              }

                              /// <summary>
                              /// Holds unknown fields for this request, as in the classes above.
                              /// </summary>
                              private global::ProtoBuf.IExtension extensionObject;
                              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply with a single status int. A status of 0 encodes to zero bytes, so an empty reply decodes
  /// as status 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrepaidMsg")]
  public class PrepaidMsg : global::ProtoBuf.IExtensible
  {

    private int _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }

  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Six independent int counters under fields 1 through 6. Each one is a varint, skipped when
  /// zero, so a record whose counters are all zero encodes to nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordMsg")]
  public class RecordMsg : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Int32 totals do not widen, so the sender must keep the sum within int range; a value of 2^31
    /// or more cannot be stored in this field.
    /// </summary>
    private int _total_yuanbao;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_yuanbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_yuanbao
    {
      get { return _total_yuanbao; }
      set { _total_yuanbao = value; }
    }

      private int _total_boss;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_boss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int total_boss
      {
          get { return _total_boss; }
          set { _total_boss = value; }
      }

    /// <summary>
    /// Field 3, key byte 0x18.
    /// </summary>
    private int _total_gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_gold
    {
      get { return _total_gold; }
      set { _total_gold = value; }
    }

      private int _total_enemy_num;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_enemy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int total_enemy_num
      {
          get { return _total_enemy_num; }
          set { _total_enemy_num = value; }
      }

      private int _total_nature_num;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_nature_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int total_nature_num
      {
          get { return _total_nature_num; }
          set { _total_nature_num = value; }
      }

          /// <summary>
          /// Field 6 completes the set; a record with only this field set encodes as key 0x30 and
          /// its varint.
          /// </summary>
          private int _all_meet_enemy;
          [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"all_meet_enemy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
          public int all_meet_enemy
          {
              get { return _all_meet_enemy; }
              set { _all_meet_enemy = value; }
          }

          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply pairing a status int with an optional nested Player under field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterMsg")]
  public class RegisterMsg : global::ProtoBuf.IExtensible
  {

    private int _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Starts null and its DefaultValue is null, so the nested message is written only when one has
    /// been assigned. A reply without it decodes with player still null, and callers must check for
    /// null before using it.
    /// </summary>
    private Player _player = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Player player
    {
      get { return _player; }
      set { _player = value; }
    }

  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field numbers here do not follow declaration order: app_channel is 1, account_id is 2, ip is
  /// 7, and old_account_id is 24. The wire carries only numbers, so moving properties around is
  /// harmless, but renumbering any of them breaks compatibility with peers that still use the old
  /// numbers. Numbers 3 to 6 and 15 to 19 are not declared, and incoming fields with those numbers
  /// go into the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterReq")]
  public class RegisterReq : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Tag 2 string with key byte 0x12. The Name value only labels the field in schema output and
    /// plays no part in the encoded bytes.
    /// </summary>
    private string _account_id = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

      /// <summary>
      /// Tag 24, not 3, even though it is declared second. Its key (24 &lt;&lt; 3) | 2 = 194 takes
      /// two bytes, 0xC2 0x01.
      /// </summary>
      private string _old_account_id = string.Empty;
      [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"old_account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string old_account_id
      {
          get { return _old_account_id; }
          set { _old_account_id = value; }
      }

      /// <summary>
      /// ip and ipv6 are separate strings under tags 7 and 8; either can be empty and is then
      /// omitted on its own.
      /// </summary>
      private string _ip = string.Empty;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string ip
      {
          get { return _ip; }
          set { _ip = value; }
      }

      private string _ipv6 = string.Empty;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ipv6", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string ipv6
      {
          get { return _ipv6; }
          set { _ipv6 = value; }
      }

      private string _os_name = string.Empty;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"os_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string os_name
      {
          get { return _os_name; }
          set { _os_name = value; }
      }

          private string _os_ver = string.Empty;
          [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"os_ver", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
          public string os_ver
          {
              get { return _os_ver; }
              set { _os_ver = value; }
          }

              private string _mac_addr = string.Empty;
              [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mac_addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string mac_addr
              {
                  get { return _mac_addr; }
                  set { _mac_addr = value; }
              }

              private string _udid = string.Empty;
              [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"udid", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string udid
              {
                  get { return _udid; }
                  set { _udid = value; }
              }

              /// <summary>
              /// Tag 13, the last of the consecutive run that starts at 7.
              /// </summary>
              private string _nation = string.Empty;
              [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nation", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string nation
              {
                  get { return _nation; }
                  set { _nation = value; }
              }

                  /// <summary>
                  /// Carries tag 1 although it is declared deep in the class. Encoding follows
                  /// field order, so this usually appears first in the byte stream.
                  /// </summary>
                  private string _app_channel = string.Empty;
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"app_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue("")]
                  public string app_channel
                  {
                      get { return _app_channel; }
                      set { _app_channel = value; }
                  }

                  private string _app_ver = string.Empty;
                  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"app_ver", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue("")]
                  public string app_ver
                  {
                      get { return _app_ver; }
                      set { _app_ver = value; }
                  }

                      /// <summary>
                      /// Numbering jumps from 14 to 20 here; tags 20 to 23 cover device_model,
                      /// create_time, c_time and sessionid.
                      /// </summary>
                      private string _device_model = string.Empty;
                      [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"device_model", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue("")]
                      public string device_model
                      {
                          get { return _device_model; }
                          set { _device_model = value; }
                      }

                      /// <summary>
                      /// create_time and c_time are two independent strings; nothing here derives
                      /// one from the other.
                      /// </summary>
                      private string _create_time = string.Empty;
                      [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue("")]
                      public string create_time
                      {
                          get { return _create_time; }
                          set { _create_time = value; }
                      }

                          private string _c_time = string.Empty;
                          [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"c_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          [global::System.ComponentModel.DefaultValue("")]
                          public string c_time
                          {
                              get { return _c_time; }
                              set { _c_time = value; }
                          }

                              private string _sessionid = string.Empty;
                              [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"sessionid", DataFormat = global::ProtoBuf.DataFormat.Default)]
                              [global::System.ComponentModel.DefaultValue("")]
                              public string sessionid
                              {
                                  get { return _sessionid; }
                                  set { _sessionid = value; }
                              }

                      /// <summary>
                      /// The one 64-bit field. As a varint, id = 1,000,000,000,000 takes six
                      /// payload bytes after the two-byte key (25 &lt;&lt; 3 = 200, written 0xC8
                      /// 0x01). Negative ids take ten payload bytes, and 0 is omitted.
                      /// </summary>
                      private long _id;
                      [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      [global::System.ComponentModel.DefaultValue(default(long))]
                      public long id
                      {
                          get { return _id; }
                          set { _id = value; }
                      }

                              /// <summary>
                              /// Bools go out as varint 0 or 1. false matches the default and is
                              /// skipped, while true costs three bytes: key 0xD0 0x01 and then
                              /// 0x01.
                              /// </summary>
                              private bool _is_visitor;
                              [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"is_visitor", DataFormat = global::ProtoBuf.DataFormat.Default)]
                              [global::System.ComponentModel.DefaultValue(default(bool))]
                              public bool is_visitor
                              {
                                  get { return _is_visitor; }
                                  set { _is_visitor = value; }
                              }

        /// <summary>
        /// Tag 27 is distinct from app_channel at tag 1; the two strings are encoded and decoded
        /// independently.
        /// </summary>
        private string _channel = string.Empty;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string channel
        {
          get { return _channel; }
          set { _channel = value; }
        }
  
        /// <summary>
        /// Holds unknown fields for this request, including any sent under the undeclared tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Status-only reply; status 0 gives an empty encoding.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceChangeMsg")]
  public class ResourceChangeMsg : global::ProtoBuf.IExtensible
  {

    private int _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }

  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries ten fields numbered 1 through 10 in declaration order. Item and hero changes travel as
  /// opaque strings, and only the two stamina values are typed ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceChangeReq")]
  public class ResourceChangeReq : global::ProtoBuf.IExtensible
  {

    private string _account_id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

      private string _old_accountid = string.Empty;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string old_accountid
      {
          get { return _old_accountid; }
          set { _old_accountid = value; }
      }

      /// <summary>
      /// reason and details are free text; empty values are omitted and decode back to
      /// string.Empty.
      /// </summary>
      private string _reason = string.Empty;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string reason
      {
          get { return _reason; }
          set { _reason = value; }
      }

      private string _details = string.Empty;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string details
      {
          get { return _details; }
          set { _details = value; }
      }

      /// <summary>
      /// The item and hero fields are single strings. Any list or count packed inside them is not
      /// parsed by this class.
      /// </summary>
      private string _cost_item = string.Empty;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string cost_item
      {
          get { return _cost_item; }
          set { _cost_item = value; }
      }

      /// <summary>
      /// cost_stamina and stamina are separate signed ints, and nothing here keeps them consistent
      /// with each other. A negative value still encodes, but as a ten-byte varint.
      /// </summary>
      private int _cost_stamina;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cost_stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int cost_stamina
      {
          get { return _cost_stamina; }
          set { _cost_stamina = value; }
      }

          private int _stamina;
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
          public int stamina
          {
              get { return _stamina; }
              set { _stamina = value; }
          }

          private string _get_item = string.Empty;
          [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"get_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue("")]
          public string get_item
          {
              get { return _get_item; }
              set { _get_item = value; }
          }

              private string _get_hero = string.Empty;
              [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"get_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string get_hero
              {
                  get { return _get_hero; }
                  set { _get_hero = value; }
              }

              /// <summary>
              /// Field 10, the highest in this class, key byte 0x52.
              /// </summary>
              private string _c_time = string.Empty;
              [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"c_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string c_time
              {
                  get { return _c_time; }
                  set { _c_time = value; }
              }

              /// <summary>
              /// Holds unknown fields for this request, as in the classes above.
              /// </summary>
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Status-only reply with the same shape as PrepaidMsg and ResourceChangeMsg: an unset or zero
  /// status encodes to nothing and decodes as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveAchievementMsg")]
  public class SaveAchievementMsg : global::ProtoBuf.IExtensible
  {

    private int _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }

  
    /// <summary>
    /// Holds unknown fields, so a reply from a peer with extra fields can be decoded and written
    /// back out without losing them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
