/*
 * Defines event-argument classes exposed to COM through generated dual class interfaces, plus
 * serializable list structs and two enums. Most argument classes keep their payload as an
 * unmanaged HGLOBAL copy. A property setter frees the previous block, allocates
 * Marshal.SizeOf(value) bytes and copies the value in with StructureToPtr. The getter copies it
 * back out with PtrToStructure into a new managed value on every read, and the finalizers release
 * the blocks. Discovery results instead travel through public struct fields that the __-prefixed
 * methods set and read. Marshaling errors are mostly caught, then either written with Debugger.Log
 * or dropped silently.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// Carries one discovery round. The public DiscoveryInfo and DiscoveryInfoParaInf structs are
    /// filled by __SetSearchInf and __SetSearchInfParaInf and read back by the matching __Get
    /// methods. Protected per-index caches are sized by Init. AutoDual lets COM clients call the
    /// public fields and methods through a generated dual interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_Discovery : EventArgs {
        /// <summary>
        /// Because cDiscoveryInf is a struct, __SetSearchInf writes straight into this field. A
        /// caller that reads it gets its own copy of ArraySize but a reference to the same
        /// SearchInf array.
        /// </summary>
        public cDiscoveryInf DiscoveryInfo;
        /// <summary>
        /// A second result set of the same shape, written and read by the ParaInf variants of the
        /// __ methods.
        /// </summary>
        public cDiscoveryInf DiscoveryInfoParaInf;
        public bool SearchEnd;
        public int errcode;
        /// <summary>
        /// Element count recorded by Init. The protected SearchInf and SearchInfParaInf getters
        /// loop up to it, so it must not exceed the lengths of the arrays Init created; for
        /// example, after Init(3) they read indexes 0, 1 and 2.
        /// </summary>
        private short ArraySize;
        private IntPtr[] pcAdvertiseInf; /**< pcSearchInf の記憶領域 */
        private cDiscoveredDeviceInf[] tmpSearchInf; /**< tmpSearchInf の記憶領域 */
        private IntPtr[] pcParaInf; /**< tmpSearchInf ParaInf の記憶領域 */
        private cDiscoveredDeviceInf[] tmpParaInf; /**< tmpSearchInf ParaInf の記憶領域 */
        private cDiscoveryInf tmpDiscoveryInf; /**< tmpDiscoveryInfo の記憶領域 */

        /// <summary>
        /// Releases every unmanaged block still held in both pointer arrays. This runs only when
        /// the garbage collector finalizes the object, so the blocks stay allocated until then.
        /// </summary>
        ~cEventArgs_Discovery()
        {
            Dispose(pcAdvertiseInf);
            Dispose(pcParaInf);
        } //Destractor

        /// <summary>
        /// Frees each HGLOBAL in the array and zeroes its slot, so a second call on the same array
        /// passes only IntPtr.Zero entries. A null array, as before Init has run, is skipped.
        /// </summary>
        protected void Dispose(IntPtr[] ptr)
        {
            if (ptr != null)
            {
                for (int i = 0; i < ptr.Length; i++)
                {
                    Marshal.FreeHGlobal(ptr[i]);
                    ptr[i] = System.IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Sizes every per-index store to num. The two pointer arrays start with all slots at
        /// IntPtr.Zero. The two caches and tmpDiscoveryInf.SearchInf are filled with fresh default
        /// elements. This must run before the protected getters, which index these arrays; zero
        /// leaves empty arrays, and a negative num makes array creation throw OverflowException.
        /// </summary>
        public void Init(short num)
        {
            ArraySize = num;
            pcAdvertiseInf = new IntPtr[num];
            tmpSearchInf = new cDiscoveredDeviceInf[num];
            for (int j = 0; j < num; j++)
            {
                tmpSearchInf[j] = new cDiscoveredDeviceInf();
            }
            pcParaInf = new IntPtr[num];
            tmpParaInf = new cDiscoveredDeviceInf[num];
            for (int j = 0; j < num; j++)
            {
                tmpParaInf[j] = new cDiscoveredDeviceInf();
            }
            tmpDiscoveryInf = new cDiscoveryInf();
            tmpDiscoveryInf.SearchInf = new cDiscoveredDeviceInf[num];
            for (int j = 0; j < num; j++)
            {
                tmpDiscoveryInf.SearchInf[j] = new cDiscoveredDeviceInf();
            }
        }

        /// <summary>
        /// Copies the block at pcAdvertiseInf[index] into the matching cache slot and returns that
        /// slot. A marshaling failure goes to Debugger.Log, and the slot keeps its earlier content,
        /// which after Init is a default element. An index outside the arrays is caught inside the
        /// try but throws again from the return line, which sits outside it.
        /// </summary>
        protected cDiscoveredDeviceInf GetSearchInf(int index)
        {
            try
            {
                tmpSearchInf[index] = (cDiscoveredDeviceInf)System.Runtime.InteropServices.Marshal.PtrToStructure(pcAdvertiseInf[index], typeof(cDiscoveredDeviceInf));
            }
            catch (Exception ex)
            {
               System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Discovery.GetSearchInf() NG: " + ex.Message + "\n");
            }
            return tmpSearchInf[index];
        }

        /// <summary>
        /// The getter refreshes the first ArraySize cache slots from unmanaged memory through
        /// GetSearchInf. It returns the cache array itself, so the caller sees later refreshes of
        /// the same array. The setter frees every block in pcAdvertiseInf and then replaces the
        /// cache with value, whose length may differ from ArraySize.
        /// </summary>
        protected cDiscoveredDeviceInf[] SearchInf
        {
            get
            {
                try
                {
                    // An index-out-of-range exception thrown from GetSearchInf's return line lands
                    // in the catch below and ends the loop, leaving the remaining slots
                    // unrefreshed.
                    for (int j = 0; j < ArraySize; j++)
                    {
                        tmpSearchInf[j] = GetSearchInf(j);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Discovery: PropertyGET SearchInf: " + ex.Message + "\n");
                }
                return tmpSearchInf;
            }
            set
            {
                try
                {
                    // The blocks are released before the new array is stored; afterwards every
                    // pointer slot holds IntPtr.Zero.
                    Dispose(pcAdvertiseInf);
                    tmpSearchInf = value;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Discovery: PropertySET SearchInf: " + ex.Message + "\n");
                }
            }
        }

        /// <summary>
        /// Works like GetSearchInf for the ParaInf pair. It reads pcParaInf[index] into
        /// tmpParaInf[index], logs a marshaling failure and returns the slot's earlier content.
        /// </summary>
        protected cDiscoveredDeviceInf GetSearchInfParaInf(int index)
        {
            try
            {
                tmpParaInf[index] = (cDiscoveredDeviceInf)System.Runtime.InteropServices.Marshal.PtrToStructure(pcParaInf[index], typeof(cDiscoveredDeviceInf));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Discovery.GetSearchInfParaInf() NG: " + ex.Message + "\n");
            }
            return tmpParaInf[index];
        }

        /// <summary>
        /// Mirrors SearchInf for the ParaInf data. The getter refreshes tmpParaInf from pcParaInf
        /// for indexes below ArraySize, and the setter frees the pcParaInf blocks before swapping
        /// in the new array.
        /// </summary>
        protected cDiscoveredDeviceInf[] SearchInfParaInf
        {
            get
            {
                try
                {
                    for (int j = 0; j < ArraySize; j++)
                    {
                        tmpParaInf[j] = GetSearchInfParaInf(j);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Discovery: PropertyGET SearchInfParaInf: " + ex.Message + "\n");
                }
                return tmpParaInf;
            }
            set
            {
                try
                {
                    // As in the SearchInf setter, the blocks are freed and their slots zeroed
                    // before the array is replaced.
                    Dispose(pcParaInf);
                    tmpParaInf = value;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Discovery: PropertySET SearchInfParaInf: " + ex.Message + "\n");
                }
            }
        }
        /*-------------------*/
        /*-- Interface ---*/
        /*-------------------*/
        public void __SetSearchInf(cDiscoveredDeviceInf[] Infos)
        {
            // A null array is ignored, and DiscoveryInfo keeps its previous contents. The length
            // is narrowed to short, so arrays above 32767 elements wrap: 40000 elements store
            // -25536. The array is stored by reference, not copied, so later changes the caller
            // makes to it show through.
            if (Infos != null)
            {
                DiscoveryInfo.ArraySize = (short)Infos.Length;
                DiscoveryInfo.SearchInf = Infos;
            }
        }

        public void __SetSearchInfParaInf(cDiscoveredDeviceInf[] Infos)
        {
            if (Infos != null)
            {
                // Applies the same null check and short narrowing as __SetSearchInf, but stores
                // the count and array in DiscoveryInfoParaInf.
                DiscoveryInfoParaInf.ArraySize = (short)Infos.Length;
                DiscoveryInfoParaInf.SearchInf = Infos;
            }
        }

        /// <summary>
        /// Hands back DiscoveryInfo's array reference and count through out parameters; the LPArray
        /// attribute sets how the array is marshaled for unmanaged callers. If nothing has set
        /// DiscoveryInfo, the field is still at its default, so the array comes back null and the
        /// count zero.
        /// </summary>
        public void __GetSearchInf([MarshalAs(UnmanagedType.LPArray)] out cDiscoveredDeviceInf[] Infos, out short ArraySize)
        {
            Infos = DiscoveryInfo.SearchInf;
            ArraySize = DiscoveryInfo.ArraySize;
        }

        /// <summary>
        /// ParaInf counterpart of __GetSearchInf, returning DiscoveryInfoParaInf's array and count.
        /// </summary>
        public void __GetSearchInfParaInf([MarshalAs(UnmanagedType.LPArray)] out cDiscoveredDeviceInf[] Infos, out short ArraySize)
        {
            Infos = DiscoveryInfoParaInf.SearchInf;
            ArraySize = DiscoveryInfoParaInf.ArraySize;
        }

    }


    /// <summary>
    /// Carries one discovered-device record and one byebye record, each in its own HGLOBAL block.
    /// The setters copy a value into the block, and the getters copy it out into a new managed
    /// value. Changing a returned value therefore leaves the stored copy as it was.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_Advertise : EventArgs
    {
        public EnumAdvertiseType AdvertiseType;
        public int errcode;
        private IntPtr pcAdvertiseInf;
        private cDiscoveredDeviceInf tmpSearchInf;
        private IntPtr pcByebyeInf;
        private cByebyeInf tmpByebyeInf;

        /// <summary>
        /// Releases both blocks through Dispose.
        /// </summary>
        ~cEventArgs_Advertise()
        {
            Dispose();
        } //Destractor

        /// <summary>
        /// Frees each non-zero block and zeroes its field, so repeated calls free each block at
        /// most once.
        /// </summary>
        protected void Dispose()
        {
            if (pcAdvertiseInf != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pcAdvertiseInf);
                pcAdvertiseInf = System.IntPtr.Zero;
            }
            if (pcByebyeInf != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pcByebyeInf);
                pcByebyeInf = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Gives both getters a value to return when marshaling from their block throws.
        /// </summary>
        public void Init()
        {
            tmpSearchInf = new cDiscoveredDeviceInf();
            tmpByebyeInf = new cByebyeInf();
        }

        /// <summary>
        /// The getter copies the block back into tmpSearchInf and returns it. On failure it logs
        /// through Debugger.Log and returns the last successful value, or the one Init created.
        /// </summary>
        public cDiscoveredDeviceInf SearchInf
        {
            get
            {
                try
                {
                    tmpSearchInf = (cDiscoveredDeviceInf)System.Runtime.InteropServices.Marshal.PtrToStructure(pcAdvertiseInf, typeof(cDiscoveredDeviceInf));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Advertise: PropertyGET SearchInf: " + ex.Message + "\n");
                }
                return tmpSearchInf;
            }
            set
            {
                try
                {
                    // The old block is freed and zeroed first. If the sizing or allocation below
                    // throws, the field is left at IntPtr.Zero rather than pointing at freed
                    // memory.
                    if (pcAdvertiseInf != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcAdvertiseInf);
                        pcAdvertiseInf = System.IntPtr.Zero;
                    }
                    pcAdvertiseInf = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    // fDeleteOld is false because the block was just allocated and holds no
                    // earlier structure whose contents would need releasing.
                    Marshal.StructureToPtr(value, pcAdvertiseInf, false);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Advertise: PropertySET SearchInf: " + ex.Message + "\n");
                }
            }
        }

        /// <summary>
        /// Routes through the SearchInf setter, so the same free, allocate and copy sequence runs.
        /// </summary>
        public void __SetSearchInf(cDiscoveredDeviceInf Info)
        {
            SearchInf = Info;
        }

        /// <summary>
        /// Assigns a fresh copy from the SearchInf getter to the caller's variable. Because the
        /// parameter is ref, the caller must pass an initialized variable, which is then
        /// overwritten.
        /// </summary>
        public void __GetSearchInf(ref cDiscoveredDeviceInf Info)
        {
            Info = SearchInf;
        }

        /// <summary>
        /// Handles the byebye record the same way SearchInf handles its record, using pcByebyeInf
        /// and tmpByebyeInf.
        /// </summary>
        public cByebyeInf ByebyeInf
        {
            get
            {
                try
                {
                    tmpByebyeInf = (cByebyeInf)System.Runtime.InteropServices.Marshal.PtrToStructure(pcByebyeInf, typeof(cByebyeInf));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Advertise: PropertyGET ByebyeInf: " + ex.Message + "\n");
                }
                return tmpByebyeInf;
            }
            set
            {
                try
                {
                    // Freed and zeroed before reallocation, for the same reason as in the
                    // SearchInf setter.
                    if (pcByebyeInf != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcByebyeInf);
                        pcByebyeInf = System.IntPtr.Zero;
                    }
                    pcByebyeInf = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcByebyeInf, false);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Advertise: PropertySET ByebyeInf: " + ex.Message + "\n");
                }
            }
        }

        /// <summary>
        /// Routes through the ByebyeInf setter, so the old block is replaced by a new copy of Info.
        /// </summary>
        public void __SetByebyeInf(cByebyeInf Info)
        {
            ByebyeInf = Info;
        }

        /// <summary>
        /// The caller's variable receives a copy marshaled out of pcByebyeInf by the ByebyeInf
        /// getter.
        /// </summary>
        public void __GetByebyeInf(ref cByebyeInf Info)
        {
            Info = ByebyeInf;
        }

    }

    /** 
     * サポートバージョン情報 
     */
    [Serializable]
    public struct cSupportVersionList
    {
        //サポートバージョン情報配列数 
        public short ArraySize;
        //サポートバージョン情報
        public cSupportVersion[] SupportVersion;
        /// <summary>
        /// Keeps XmlSerializer from writing or reading this raw pointer; only ArraySize and the
        /// SupportVersion array take part in XML.
        /// </summary>
        [XmlIgnore]
        public IntPtr SupportVersionPtr;

        /// <summary>
        /// Builds SupportVersion with ArraySize elements, so ArraySize must be set first. Zero
        /// gives an empty array, and a negative count makes array creation throw. Each element gets
        /// all its nested objects created, with empty strings, zero version numbers and Enable
        /// false. Because this is a struct, the call changes only the variable it is invoked on,
        /// not copies made earlier.
        /// </summary>
        public void Init()
        {
            SupportVersion = new cSupportVersion[ArraySize];
            for (int i = 0; i < ArraySize; i++) {
                SupportVersion[i] = new cSupportVersion();
                SupportVersion[i].OpenApiVersion = new cOpenApiVersion();
                SupportVersion[i].OpenApiVersion.ImplementVersion = new cImplementVersion();
                SupportVersion[i].OpenApiVersion.ImplementVersion.Core = "";
                SupportVersion[i].OpenApiVersion.ImplementVersion.DeviceCustomize = "";
                SupportVersion[i].OpenApiVersion.ProtocolVersion = new cComVersion();
                SupportVersion[i].OpenApiVersion.ProtocolVersion.Major = 0;
                SupportVersion[i].OpenApiVersion.ProtocolVersion.Minor = 0;
                SupportVersion[i].ProtectionInfoVersion = new cProtectionInfoVersion();
                SupportVersion[i].ProtectionInfoVersion.Enable = false;
                SupportVersion[i].ProtectionInfoVersion.ImplementVersion = new cImplementVersion();
                SupportVersion[i].ProtectionInfoVersion.ImplementVersion.Core = "";
                SupportVersion[i].ProtectionInfoVersion.ImplementVersion.DeviceCustomize = "";
                SupportVersion[i].ProtectionInfoVersion.ProtocolVersion = new cComVersion();
                SupportVersion[i].ProtectionInfoVersion.ProtocolVersion.Major = 0;
                SupportVersion[i].ProtectionInfoVersion.ProtocolVersion.Minor = 0;
                SupportVersion[i].WsdlVersion = new cWsdlVersion();
                SupportVersion[i].WsdlVersion.Enable = false;
                SupportVersion[i].WsdlVersion.ImplementVersion = new cImplementVersion();
                SupportVersion[i].WsdlVersion.ImplementVersion.Core = "";
                SupportVersion[i].WsdlVersion.ImplementVersion.DeviceCustomize = "";
                SupportVersion[i].WsdlVersion.ProtocolVersion = new cComVersion();
                SupportVersion[i].WsdlVersion.ProtocolVersion.Major = 0;
                SupportVersion[i].WsdlVersion.ProtocolVersion.Minor = 0;
            }
        }
    };

    /** 
     * サポートインターフェイス情報 
     */
    [Serializable]
    public struct cDevSupportFunctionList
    {
        //サポートインターフェイス情報配列数 
        public short ArraySize;
        //サポートインターフェイス情報
        public cDevSupportFunction[] SupportFunction;
        /// <summary>
        /// Excluded from XML serialization; only ArraySize and SupportFunction are serialized.
        /// </summary>
        [XmlIgnore]
        public IntPtr SupportFunctionPtr;

        /// <summary>
        /// Creates ArraySize elements, each with Enable Off and FunctionName None, so ArraySize
        /// must already hold the wanted count. For example, ArraySize = 2 yields two disabled
        /// entries.
        /// </summary>
        public void Init()
        {
            SupportFunction = new cDevSupportFunction[ArraySize];
            for (int i = 0; i < ArraySize; i++) {
                SupportFunction[i] = new cDevSupportFunction();
                SupportFunction[i].Enable = eEnable.Off;
                SupportFunction[i].FunctionName = eDevSupportFunctionFunctionName.None;
            }
        }
    };
    /** 
     * 装置情報 
     */
    [Serializable]
    public struct cDiscoveryInf
    {
        //装置情報数  
        public short ArraySize;
        //装置情報 
        public cDiscoveredDeviceInf[] SearchInf;
        /// <summary>
        /// Left out of XML output; the discovered devices are serialized through SearchInf.
        /// </summary>
        [XmlIgnore]
        public IntPtr SearchInfPtr;

        /// <summary>
        /// Allocates SearchInf from ArraySize. Every element gets empty strings, zero numbers,
        /// false flags, an Off OpenAPI type and fresh nested configuration objects. The nested
        /// SupportFunctionList and SupportVersionList are default structs, with ArraySize zero and
        /// null arrays. Their own Init is not called here, so set their counts and call it before
        /// filling them.
        /// </summary>
        public void Init()
        {
            SearchInf = new cDiscoveredDeviceInf[ArraySize];
            for (int i = 0; i < ArraySize; i++) {
                SearchInf[i] = new cDiscoveredDeviceInf();
                SearchInf[i].IPAddress = "";
                SearchInf[i].MacAddress = "";
                SearchInf[i].SNMPv3Discovery = false;
                SearchInf[i].Configuration = new cConfiguration();
                SearchInf[i].Configuration.TimeStamp = "";
                SearchInf[i].Configuration.Version = new cVersion();
                SearchInf[i].Configuration.Version.Implement = "";
                SearchInf[i].Configuration.Version.Major = 0;
                SearchInf[i].Configuration.Version.Minor = 0;
                SearchInf[i].Configuration.DeviceConfiguration = new cDeviceConfiguration();
                SearchInf[i].Configuration.DeviceConfiguration.Color = new cColor();
                SearchInf[i].Configuration.DeviceConfiguration.CompanyName = "";
                SearchInf[i].Configuration.DeviceConfiguration.ProductID = "";
                SearchInf[i].Configuration.DeviceConfiguration.ProductName = "";
                SearchInf[i].Configuration.DeviceConfiguration.SysName = "";
                SearchInf[i].Configuration.DeviceConfiguration.SupportFunctionList = new cDevSupportFunctionList();
                SearchInf[i].Configuration.OpenApiConfiguration = new cOpenApiConfiguration();
                SearchInf[i].Configuration.OpenApiConfiguration.PortNo = 0;
                SearchInf[i].Configuration.OpenApiConfiguration.Ssl = false;
                SearchInf[i].Configuration.OpenApiConfiguration.Type = EnumOpenApiConfiguration.Off;
                SearchInf[i].Configuration.SupportVersionList = new cSupportVersionList();
            }
        }
    };

    /// <summary>
    /// Carries an image notice: JobID and oReportFlg are plain fields, and the image description
    /// sits in an HGLOBAL copy behind CBImageInfo. Init prepares the value the getter returns when
    /// marshaling throws, with ImageSize already created.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_Image : EventArgs
    {
        public Int16 oReportFlg;
        public Int64 JobID;
        public int errcode;
        private IntPtr pcCBImageInfo;
        private cCBImageInfo tmpCBImageInfo;

        /// <summary>
        /// Starts with no block and a fallback value whose ImageSize is a new cComSize.
        /// </summary>
        public void Init()
        {
            pcCBImageInfo = System.IntPtr.Zero;
            tmpCBImageInfo = new cCBImageInfo();
            tmpCBImageInfo.ImageSize = new cComSize();
        }

        /// <summary>
        /// Each get performs a fresh PtrToStructure from pcCBImageInfo, so two reads yield two
        /// separate copies. A failure is logged, and the last good value, or the one Init created,
        /// comes back.
        /// </summary>
        public cCBImageInfo CBImageInfo
        {
            get
            {
                try
                {
                    tmpCBImageInfo = (cCBImageInfo)Marshal.PtrToStructure(pcCBImageInfo, typeof(cCBImageInfo));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Image: PropertyGET CBImageInfo: " + ex.Message + "\n");
                }
                return tmpCBImageInfo;
            }
            set
            {
                try
                {
                    // Freed and zeroed before the new allocation, so a throw from SizeOf or
                    // AllocHGlobal leaves the field at IntPtr.Zero.
                    if (pcCBImageInfo != System.IntPtr.Zero) {
                        Marshal.FreeHGlobal(pcCBImageInfo);
                        pcCBImageInfo = System.IntPtr.Zero;
                    }

                    pcCBImageInfo = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcCBImageInfo, false);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_Image: PropertySET CBImageInfo: " + ex.Message + "\n");
                }
            }
        }

        /// <summary>
        /// Releases the block if one is held.
        /// </summary>
        ~cEventArgs_Image()
        {
            if (pcCBImageInfo != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pcCBImageInfo);
                pcCBImageInfo = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns the image bytes and their count. A null ImageMem takes one read of CBImageInfo
        /// and gives size 0 and mem null. Otherwise CBImageInfo is read twice more, each read a
        /// full marshal from unmanaged memory, and the size is the array length. For example, a
        /// 4096-byte image gives size 4096, with mem set to that array.
        /// </summary>
        public void __GetImageMemory([MarshalAs(UnmanagedType.LPArray)] out byte[] mem, ref int size)
        {
            if (CBImageInfo.ImageMem == null) {
                size = 0;
                mem = null;
                return;
            }

            size = ((byte[])(CBImageInfo.ImageMem)).Length;
            mem = (byte[])(CBImageInfo.ImageMem);
        }
    }


    /// <summary>
    /// Box-job counterpart of cEventArgs_Image. It handles the CBImageInfo block the same way but
    /// has no JobID and no image-memory accessor.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_BoxJob : EventArgs
    {
        public Int16 oReportFlg;
        public int errcode;
        private IntPtr pcCBImageInfo;
        private cCBImageInfo tmpCBImageInfo;

        /// <summary>
        /// Clears the pointer and prepares the fallback value, as cEventArgs_Image.Init does.
        /// </summary>
        public void Init()
        {
            pcCBImageInfo = System.IntPtr.Zero;
            tmpCBImageInfo = new cCBImageInfo();
            tmpCBImageInfo.ImageSize = new cComSize();
        }

        /// <summary>
        /// Follows cEventArgs_Image.CBImageInfo: a fresh copy on each read, free-then-allocate on
        /// each write, and failures logged.
        /// </summary>
        public cCBImageInfo CBImageInfo
        {
            get
            {
                try
                {
                    tmpCBImageInfo = (cCBImageInfo)Marshal.PtrToStructure(pcCBImageInfo, typeof(cCBImageInfo));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_BoxJob: PropertyGET CBImageInfo: " + ex.Message + "\n");
                }
                return tmpCBImageInfo;
            }
            set
            {
                try
                {
                    if (pcCBImageInfo != System.IntPtr.Zero) {
                        Marshal.FreeHGlobal(pcCBImageInfo);
                        pcCBImageInfo = System.IntPtr.Zero;
                    }

                    pcCBImageInfo = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcCBImageInfo, false);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debugger.Log(0, "ERROR", "cEventArgs_BoxJob: PropertySET CBImageInfo: " + ex.Message + "\n");
                }
            }
        }

        /// <summary>
        /// Releases the block if one is held.
        /// </summary>
        ~cEventArgs_BoxJob()
        {
            if (pcCBImageInfo != System.IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pcCBImageInfo);
                pcCBImageInfo = System.IntPtr.Zero;
            }
        }
    }




    /// <summary>
    /// Carries one status notice whose payload type depends on StatusType. The object properties
    /// accept a value of any marshalable type but read it back as the type StatusType names.
    /// StatusType must therefore be set to match before reading.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_Event : EventArgs
    {
        public eStatusType StatusType;
        public int errcode;
        private IntPtr pcStatusInf = System.IntPtr.Zero;
    private IntPtr pcStatusParaInf = System.IntPtr.Zero;

        /// <summary>
        /// The getter picks the target type from StatusType; for example, eStatusType.Adf reads the
        /// block as cAdfStatus, and JobStatus reads it as cJobStatusInf. Any other StatusType, or
        /// any exception, yields null with nothing logged. If the stored value's type differs from
        /// the one StatusType selects, the bytes are read under that other type's layout.
        /// </summary>
        public object EventStatus
        {
            get
            {
                object data = null;
                try
                {
                    switch (StatusType) {
                        case eStatusType.DeviceStatus:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cDeviceStatus));
                            break;
                        case eStatusType.JobStatus:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cJobStatusInf));
                            break;
                        case eStatusType.CounterInf:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cTotalCounterInf));
                            break;
                        case eStatusType.FeedTray://TO STRUCT
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cFeedTrayStatusList));
                            break;
                        case eStatusType.OutputTray://TO STRUCT
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cOutputTrayStatusList));
                            break;
                        case eStatusType.Adf:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cAdfStatus));
                            break;
                        case eStatusType.Platen:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cPlaten));
                            break;
                        case eStatusType.KeyDevice:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cKeyDevice));
                            break;
                        case eStatusType.JobTrace:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusInf, typeof(cJobTrace));
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                }
                return data;
            }
            set
            {
                try
                {
                    // The block is sized from value's own runtime type, not from StatusType. A
                    // null value makes SizeOf throw after the old block has been freed, and the
                    // catch swallows it, leaving no payload.
                    if (pcStatusInf != System.IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcStatusInf);
                        pcStatusInf = System.IntPtr.Zero;
                    }
                    pcStatusInf = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcStatusInf, false);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// A second payload, kept in pcStatusParaInf. It is read according to StatusType and
        /// swallows errors the same way as EventStatus.
        /// </summary>
        public object EventStatusParaInf
        {
            get
            {
                object data = null;
                try
                {
                    switch (StatusType)
                    {
                        case eStatusType.DeviceStatus:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cDeviceStatus));
                            break;
                        case eStatusType.JobStatus:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cJobStatusInf));
                            break;
                        case eStatusType.CounterInf:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cTotalCounterInf));
                            break;
                        case eStatusType.FeedTray://TO STRUCT
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cFeedTrayStatusList));
                            break;
                        case eStatusType.OutputTray://TO STRUCT
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cOutputTrayStatusList));
                            break;
                        case eStatusType.Adf:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cAdfStatus));
                            break;
                        case eStatusType.Platen:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cPlaten));
                            break;
                        case eStatusType.KeyDevice:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cKeyDevice));
                            break;
                        case eStatusType.JobTrace:
                            data = System.Runtime.InteropServices.Marshal.PtrToStructure(pcStatusParaInf, typeof(cJobTrace));
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                }
                return data;
            }
            set
            {
                try
                {
                    // Freed and zeroed before reallocation, as in the EventStatus setter.
                    if (pcStatusParaInf != System.IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcStatusParaInf);
                        pcStatusParaInf = System.IntPtr.Zero;
                    }
                    pcStatusParaInf = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcStatusParaInf, false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Frees whichever of the two blocks is non-zero.
        /// </summary>
        ~cEventArgs_Event()
        {
            if (pcStatusInf != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(pcStatusInf);
            }
            if (pcStatusParaInf != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(pcStatusParaInf);
            }
        }
    }

    /// <summary>
    /// Carries one job-status record in an HGLOBAL copy; errcode here is 64-bit.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_JobID : EventArgs
    {
        public Int64 errcode;
        private IntPtr pcJobStatusInf = System.IntPtr.Zero;
        private cJobStatusInf tmpJobStatusInf;

        /// <summary>
        /// The getter has no try/catch, so a marshaling exception reaches the caller; each read
        /// returns a new copy. The setter swallows its errors silently.
        /// </summary>
        public cJobStatusInf JobIDStatus
        {
            get
            {
                tmpJobStatusInf = (cJobStatusInf)System.Runtime.InteropServices.Marshal.PtrToStructure(pcJobStatusInf, typeof(cJobStatusInf));
                return tmpJobStatusInf;
            }
            set
            {
                try
                {
                    if (pcJobStatusInf != System.IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcJobStatusInf);
                    }
                    pcJobStatusInf = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcJobStatusInf, false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Releases the block if one is held.
        /// </summary>
        ~cEventArgs_JobID()
        {
            if (pcJobStatusInf != System.IntPtr.Zero) { 
                Marshal.FreeHGlobal(pcJobStatusInf); 
            }
        }
    }

    /// <summary>
    /// Holds a login ticket, an error code and an address index list kept as an HGLOBAL copy.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_DevPanel_AddrIndexList : EventArgs
    {
        public string loginTicket; /** < ログインチケット */
        public int errcode; /** < エラーコード */
        private IntPtr pcIdxInfLst = System.IntPtr.Zero;
        private cAppAddrIndexList tmpInxInfoList;

        /// <summary>
        /// The getter marshals a new copy without catching, so failures propagate. The setter
        /// replaces the block and swallows any exception.
        /// </summary>
        public cAppAddrIndexList IndexInfoList
        {
            get
            {
                tmpInxInfoList = (cAppAddrIndexList)System.Runtime.InteropServices.Marshal.PtrToStructure(pcIdxInfLst, typeof(cAppAddrIndexList));
                return tmpInxInfoList;
            }
            set
            {
                try
                {
                    if (pcIdxInfLst != System.IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcIdxInfLst);
                    }
                    pcIdxInfLst = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcIdxInfLst, false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Frees the held block if there is one.
        /// </summary>
        ~cEventArgs_DevPanel_AddrIndexList()
        {
            if (pcIdxInfLst != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(pcIdxInfLst);
            }
        }
    }

    /// <summary>
    /// Keeps setup screen data in an HGLOBAL block, alongside the address code and login ticket
    /// held as plain fields.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_DevPanel_AddrSetupScrn : EventArgs
    {
        public int Index; /** < 宛先コード */
        public string loginTicket; /** < ログインチケット */
        public int errcode; /** < エラーコード */
        private IntPtr pcSetupScrn = System.IntPtr.Zero;
        private cSetupScrn tmpSetupScrn;

        /// <summary>
        /// Same pattern as IndexInfoList: the getter does not catch errors, each set allocates a
        /// new block, and setter failures are silent.
        /// </summary>
        public cSetupScrn SetupScrn
        {
            get
            {
                tmpSetupScrn = (cSetupScrn)System.Runtime.InteropServices.Marshal.PtrToStructure(pcSetupScrn, typeof(cSetupScrn));
                return tmpSetupScrn;
            }
            set
            {
                try
                {
                    if (pcSetupScrn != System.IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcSetupScrn);
                    }
                    pcSetupScrn = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcSetupScrn, false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Frees the held block if there is one.
        /// </summary>
        ~cEventArgs_DevPanel_AddrSetupScrn()
        {
            if (pcSetupScrn != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(pcSetupScrn);
            }
        }
    }

    /// <summary>
    /// Holds only managed fields, so its finalizer has no unmanaged memory to release.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_DevPanel_RequestDisconnect : EventArgs
    {
        public string loginTicket; /** < ログインチケット */
        public cAppScanJobList LeftJob; /**<残ジョブ */
        public int errcode; /** < エラーコード */

        ~cEventArgs_DevPanel_RequestDisconnect()
        {
        }
    }

    /// <summary>
    /// Address list request: Next, AddrScrnIndex and the begin/end range are plain fields, and the
    /// list itself is an HGLOBAL copy behind AddrLst.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_DevPanel_RequestAddrList : EventArgs
    {
        public Boolean Next;/** < 次画面を取得する(TRUE：取得する/FALSE：取得しない) */
        public string loginTicket; /** < ログインチケット */
        public int AddrScrnIndex; /** < 宛先情報設定画面取得 */
        public int begin; /** < デバイスの表示範囲の開始位置 */
        public int end; /** < デバイスの表示範囲の終了位置 */
        public int errcode; /** < エラーコード */
        private IntPtr pcAddrLst = System.IntPtr.Zero;
        private cAddressList tmpAddrLst;

        /// <summary>
        /// Reads marshal a new copy without catching errors. Writes free the old block, allocate
        /// one sized to the new value and swallow any exception.
        /// </summary>
        public cAddressList AddrLst
        {
            get
            {
                tmpAddrLst = (cAddressList)System.Runtime.InteropServices.Marshal.PtrToStructure(pcAddrLst, typeof(cAddressList));
                return tmpAddrLst;
            }
            set
            {
                try
                {
                    if (pcAddrLst != System.IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pcAddrLst);
                    }
                    pcAddrLst = Marshal.AllocHGlobal(Marshal.SizeOf(value));
                    Marshal.StructureToPtr(value, pcAddrLst, false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Frees the held block if there is one.
        /// </summary>
        ~cEventArgs_DevPanel_RequestAddrList()
        {
            if (pcAddrLst != System.IntPtr.Zero) {
                Marshal.FreeHGlobal(pcAddrLst);
            }
        }
    }

    /// <summary>
    /// Holds only managed fields, so the finalizer has nothing to free.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cEventArgs_DevPanel_RequestConnect : EventArgs
    {
        public string ID; /** < ID */
        public string Password; /** < パスワード */
        public int Index; /** < アプリ優先順位 */
        public string loginTicket; /** < ログインチケット */
        public int errcode; /** < エラーコード */

        ~cEventArgs_DevPanel_RequestConnect()
        {
        }
    }

    /// <summary>
    /// Discovery method codes are distinct values, not bit flags: UpnpBroadcast is 3, whereas Upnp
    /// | Broadcast would give 1, and All is 100 rather than a combination. Compare values with
    /// equality, not bitwise tests.
    /// </summary>
    [Serializable()]
    public enum EnumDiscoveryType
    {
        /// <summary>UPNP</summary>  
        Upnp = 0,
        /// <summary>ブロードキャスト</summary> 
        Broadcast = 1,
        /// <summary>ping</summary> 
        Ping = 2,
        /// <summary>UPnP,Broadcast</summary>
        UpnpBroadcast = 3,
        /// <summary>UpnP,Ping</summary> 
        UpnpPing = 4,
        /// <summary>ブロードキャスト,ping</summary> 
        BroadcastPing = 5,
        /// <summary>UPNP,ブロードキャスト,ping</summary> 
        All = 100,
    }

    /// <summary>
    /// Type of the AdvertiseType field in cEventArgs_Advertise.
    /// </summary>
    [Serializable()]
    public enum EnumAdvertiseType
    {
        /// <summary>Advertise</summary>
        Advertise = 0,
        /// <summary>Byebye</summary>
        ByeBye = 1,
    }
}
