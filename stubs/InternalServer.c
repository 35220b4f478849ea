/* STAND-IN, not the vendor's licence library InternalServer.dll: no licence can be read or
 * checked on this machine, so every entry point refuses. It writes nothing into the caller's
 * buffers and returns 0 (no bytes produced); the callers (019/020 ProtectClass) then treat the
 * host as not registered. No key is made or accepted here. */

/* Machine code of this host into output; refused. */
int apaceservice1(unsigned char *output)
{
    (void)output;
    return 0;
}

/* Decode an encrypted licence for a machine code into licence; refused. */
int apaceservice4(unsigned char *enlicence, int len, unsigned char *machinecode, unsigned char *licence)
{
    (void)enlicence;
    (void)len;
    (void)machinecode;
    (void)licence;
    return 0;
}
