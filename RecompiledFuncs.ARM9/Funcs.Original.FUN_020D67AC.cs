/*
 * Searches two 122-byte entries of a structure for a byte id. On a match it reports and clears a
 * per-slot flag and returns that slot's address; otherwise it returns 0. The structure pointer
 * arrives in R0, an optional id in R1 (0 means use the id byte at offset 184) and an output word
 * pointer in R2, all held in the shared RecompContext. Control runs as a goto state machine whose
 * labels match instruction addresses, so a pending resume or a popped return address can re-enter
 * at any label. R3–R7 and R14 are saved on the emulated stack at entry and restored at both exits.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The result is left in R0: base + 1072 + (id-1)*204 on a match, else 0. On the path from
        /// the start, the word at the R2 address is always written: 1 if the slot's flag byte was
        /// nonzero, 0 otherwise.
        /// </summary>
        public static void FUN_020D67AC(RecompContext ctx)
        {
            NoteEntry(0x20D67ACu);
            // Captured before anything runs so the epilogue can tell a normal return to the caller
            // from a popped address that lands elsewhere. Bit 0 is masked because it only carries
            // the Thumb state.
            uint __return_address = ((ctx.R14 & ~1u));
            // When a suspended run is being resumed, the first address that TakePendingResume
            // accepts picks the label to continue from, skipping the prologue.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20D67C0u)) goto resume_1;
                if (TakePendingResume(0x20D67CCu)) goto resume_2;
                if (TakePendingResume(0x20D67DEu)) goto resume_3;
                if (TakePendingResume(0x20D67E0u)) goto resume_4;
                if (TakePendingResume(0x20D67E2u)) goto resume_5;
                if (TakePendingResume(0x20D67EAu)) goto resume_6;
                if (TakePendingResume(0x20D6808u)) goto resume_7;
                if (TakePendingResume(0x20D680Au)) goto resume_8;
                if (TakePendingResume(0x20D6812u)) goto resume_9;
                if (TakePendingResume(0x20D6816u)) goto resume_10;
                if (TakePendingResume(0x20D6828u)) goto resume_11;
            }
            Cycles += CPUTiming.FetchCycles(0x20D67A0u, 7, true);
            NoteBlock(ctx, 0x20D67ACu);
            // Scheduled events run here once the cycle count has reached NextEvent, before this
            // block's work.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x20D67ACu);
            // R3–R7 and R14 are pushed in ascending order at R13-24, the layout both epilogues
            // read back from offsets 0 to 20.
            uint __saveBase = ctx.R13;
            uint __addr = __saveBase - 24u;
            Write32(__addr + 0, ctx.R3);
            Write32(__addr + 4, ctx.R4);
            Write32(__addr + 8, ctx.R5);
            Write32(__addr + 12, ctx.R6);
            Write32(__addr + 16, ctx.R7);
            Write32(__addr + 20, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
            // R13 is lowered only after the six writes, leaving it pointing at the saved R3.
            ctx.R13 = (__saveBase - 24u);
            // The structure base moves to R3 and the output pointer to R6 so that R0–R2 can be
            // reused. R5 is the match flag and starts at 0.
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R6 = ctx.R2;
            ctx.R5 = (0u);
            // A zero id in R1 selects the default id stored at base+184.
            uint tmp_1472 = ctx.R0;
            ctx.Z = (tmp_1472 == (0u));
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20D67C0u, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x20D67A0u, 3, true);
                ctx.R0 = ctx.R3;
                ctx.R0 = ctx.R0 + 184u;
                ctx.R0 = Read8(ctx.R0);
            }
        resume_1:
            Cycles += CPUTiming.FetchCycles(0x20D67C0u, 6, true);
            // Shifting left and then right by 24 keeps only the low byte as the id to compare, so
            // 0x1234 becomes 0x34. R4 is the entry index, R1 the constant 1 used on a match, and
            // R7 the 122-byte entry stride.
            ctx.R1 = ((uint)(ctx.R0 << 24));
            ctx.R2 = ctx.R1 >> 24;
            ctx.R4 = (0u);
            ctx.R1 = (1u);
            ctx.R7 = (122u);
            // Enters the loop at its test, so no entry is read before the index check.
            Cycles += CPUTiming.JumpCycles(0x20D67E2u, true);
            goto resume_5;
        resume_2:
            Cycles += CPUTiming.FetchCycles(0x20D67C0u, 7, true);
            NoteBlock(ctx, 0x20D67CCu);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x20D67CCu);
            ctx.R5 = ctx.R4;
            // Reads the id byte of entry R4 at base + R4*122 + 212; for example, entry 1 sits at
            // base+334.
            uint tmp_1832 = ctx.R7 * ctx.R5;
            ctx.R5 = tmp_1832;
            ctx.R5 = ctx.R3 + ctx.R5;
            ctx.R5 = ctx.R5 + 212u;
            ctx.R5 = Read8(ctx.R5);
            // Equal bytes set R5 to 1, otherwise R5 is reset to 0; the index then advances in
            // either case.
            uint tmp_1833 = ctx.R2 - ctx.R5;
            ctx.Z = (tmp_1833 == (0u));
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20D67DEu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x20D67C0u, 2, true);
                ctx.R5 = ctx.R1;
                Cycles += CPUTiming.JumpCycles(0x20D67E0u, true);
                goto resume_4;
            }
        resume_3:
            Cycles += CPUTiming.FetchCycles(0x20D67C0u, 1, true);
            ctx.R5 = (0u);
        resume_4:
            Cycles += CPUTiming.FetchCycles(0x20D67E0u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        resume_5:
            Cycles += CPUTiming.FetchCycles(0x20D67E0u, 2, true);
            uint tmp_1840 = ctx.R4;
            uint tmp_1841 = (2u);
            uint tmp_1842 = ((tmp_1840 - tmp_1841));
            // N and V together give a signed comparison. N equal to V means R4 >= 2, so at most
            // entries 0 and 1 are checked.
            ctx.N = (int)tmp_1842 < 0;
            ctx.V = (((tmp_1840 ^ tmp_1841) & (tmp_1840 ^ tmp_1842)) >> 31 != 0);
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x20D67EAu, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x20D67E0u, 2, true);
                uint tmp_1843 = ctx.R5;
                ctx.Z = (tmp_1843 == (0u));
                // The loop continues only while no match has been seen, so it stops at the first
                // matching entry.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x20D67CCu, true);
                    goto resume_2;
                }
            }
        resume_6:
            Cycles += CPUTiming.FetchCycles(0x20D67E0u, 5, true);
            // The id becomes a zero-based slot index truncated to 16 bits. An id of 3 gives slot
            // 2, and an id of 0 wraps to 0xFFFF.
            ctx.R0 = ctx.R0 - 1u;
            ctx.R0 = ((uint)(ushort)ctx.R0);
            uint tmp_1856 = ctx.R5;
            ctx.Z = (tmp_1856 == (0u));
            // Without a match, the output word is set to 0 and the function returns 0.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20D6812u, true);
                goto resume_9;
            }
            Cycles += CPUTiming.FetchCycles(0x20D67E0u, 6, true) + CPUTiming.FetchCycles(0x20D6800u, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x20D682Cu);
            // The slot's flag byte lives at base + 1069 + slot*204; slot 2 gives base+1477.
            ctx.R1 = (1069u);
            ctx.R2 = (204u);
            ctx.R4 = ctx.R0;
            ctx.R1 = ctx.R3 + ctx.R1;
            uint tmp_1874 = ctx.R2 * ctx.R4;
            ctx.R4 = tmp_1874;
            ctx.R2 = Read8(ctx.R1 + ctx.R4);
            uint tmp_1875 = ctx.R2;
            ctx.Z = (tmp_1875 == (0u));
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20D6808u, true);
            }
            else
            {
                // The output word receives the flag normalized to 1 here, or to 0 on the other
                // branch.
                Cycles += CPUTiming.FetchCycles(0x20D6800u, 2, true);
                ctx.R2 = (1u);
                Cycles += CPUTiming.JumpCycles(0x20D680Au, true);
                goto resume_8;
            }
        resume_7:
            Cycles += CPUTiming.FetchCycles(0x20D6800u, 1, true);
            ctx.R2 = (0u);
        resume_8:
            Cycles += CPUTiming.FetchCycles(0x20D6800u, 4, true);
            Write32(ctx.R6, ctx.R2);
            ctx.R2 = (0u);
            // The flag byte is cleared after being reported, so a later call for the same slot
            // reports 0 unless the byte is set again in between.
            Write8(ctx.R1 + ctx.R4, (byte)ctx.R2);
            Cycles += CPUTiming.JumpCycles(0x20D6816u, true);
            goto resume_10;
        resume_9:
            Cycles += CPUTiming.FetchCycles(0x20D6800u, 2, true);
            ctx.R1 = (0u);
            Write32(ctx.R6, ctx.R1);
        resume_10:
            Cycles += CPUTiming.FetchCycles(0x20D6800u, 2, true);
            // R5 still holds the match flag from the loop and picks which epilogue runs.
            uint tmp_1882 = ctx.R5;
            uint tmp_1883 = (0u);
            uint tmp_1884 = ((tmp_1882 - tmp_1883));
            ctx.Z = (tmp_1884 == (0u));
            ctx.C = (tmp_1882 >= tmp_1883);
            ctx.V = (((tmp_1882 ^ tmp_1883) & (tmp_1882 ^ tmp_1884)) >> 31 != 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20D6828u, true);
            }
            else
            {
                Cycles += 1 + CPUTiming.FetchCycles(0x20D6800u, 3, true) + CPUTiming.FetchCycles(0x20D6820u, 4, true);
                // 67 << 4 is 1072, three bytes past the flag byte's offset, so the returned
                // pointer is base + 1072 + slot*204; slot 2 gives base+1480.
                ctx.R1 = (67u);
                ctx.R1 = ((uint)(ctx.R1 << 4));
                ctx.R2 = ctx.R3 + ctx.R1;
                ctx.R1 = (204u);
                uint tmp_1914 = ctx.R0 * ctx.R1;
                ctx.R1 = tmp_1914;
                uint tmp_1919 = ctx.R2;
                uint tmp_1920 = ctx.R1;
                uint tmp_1921 = tmp_1919 + tmp_1920;
                ctx.N = (int)tmp_1921 < 0;
                ctx.Z = (tmp_1921 == (0u));
                ctx.C = (tmp_1921 < tmp_1919);
                ctx.V = (((tmp_1919 ^ tmp_1921) & (tmp_1920 ^ tmp_1921)) >> 31 != 0);
                ctx.R0 = tmp_1921;
                // Pops the registers saved in the prologue, takes the saved R14 as the return
                // target and then releases the 24 bytes.
                uint tmp_1912 = ctx.R13;
                uint __loadAddr = tmp_1912;
                ctx.R3 = Read32(__loadAddr + 0);
                ctx.R4 = Read32(__loadAddr + 4);
                ctx.R5 = Read32(__loadAddr + 8);
                ctx.R6 = Read32(__loadAddr + 12);
                ctx.R7 = Read32(__loadAddr + 16);
                uint __ret = Read32(__loadAddr + 20);
                Cycles -= CPUTiming.SequentialSaving(__loadAddr, 6, false);
                ctx.R13 = (tmp_1912 + 24u);
                Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
                // A popped address equal to the entry R14 is a plain return. Any other value is
                // routed to a label inside this function when it matches one.
                if ((__ret & ~1u) != __return_address)
                {
                    uint tmp_1940 = (__ret & ~1u);
                    switch (tmp_1940)
                    {
                    case 0x20D67C0u: goto resume_1;
                    case 0x20D67CCu: goto resume_2;
                    case 0x20D67DEu: goto resume_3;
                    case 0x20D67E0u: goto resume_4;
                    case 0x20D67E2u: goto resume_5;
                    case 0x20D67EAu: goto resume_6;
                    case 0x20D6808u: goto resume_7;
                    case 0x20D680Au: goto resume_8;
                    case 0x20D6812u: goto resume_9;
                    case 0x20D6816u: goto resume_10;
                    case 0x20D6828u: goto resume_11;
                    }
                    // An address within 0x20D67AE up to 0x20D6830 that is not a known label cannot
                    // be continued, so it raises JumpError. Addresses outside that span go through
                    // IndirectJump and then TailJump, using the R14 read just before.
                    if (((__ret & ~1u) - 0x20D67AEu) < 130u)
                        throw JumpError("FUN_020D67AC", 0x20D6826u, __ret);
                    uint tmp_1954 = ctx.R14;
                    IndirectJump(ctx, __ret);
                    TailJump(ctx, tmp_1954, __return_address);
                }
                // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, so the execution
                // state matches the return target.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 1) << 5, 0xFF);
                return;
            }
        resume_11:
            Cycles += 1 + CPUTiming.FetchCycles(0x20D6820u, 2, true);
            // The no-match result is 0 in R0, with N cleared and Z set as a flag-setting move of 0
            // leaves them.
            uint tmp_1951 = (0u);
            ctx.N = (int)tmp_1951 < 0;
            ctx.Z = (tmp_1951 == (0u));
            ctx.R0 = tmp_1951;
            uint tmp_1949 = ctx.R13;
            uint __loadAddr_2 = tmp_1949;
            ctx.R3 = Read32(__loadAddr_2 + 0);
            ctx.R4 = Read32(__loadAddr_2 + 4);
            ctx.R5 = Read32(__loadAddr_2 + 8);
            ctx.R6 = Read32(__loadAddr_2 + 12);
            ctx.R7 = Read32(__loadAddr_2 + 16);
            uint __ret_2 = Read32(__loadAddr_2 + 20);
            Cycles -= CPUTiming.SequentialSaving(__loadAddr_2, 6, false);
            ctx.R13 = (tmp_1949 + 24u);
            Cycles += CPUTiming.JumpCycles(__ret_2, (__ret_2 & 1) != 0);
            // Uses the same return dispatch as the match path, with its own JumpError site
            // address.
            if ((__ret_2 & ~1u) != __return_address)
            {
                uint tmp_1988 = (__ret_2 & ~1u);
                switch (tmp_1988)
                {
                case 0x20D67C0u: goto resume_1;
                case 0x20D67CCu: goto resume_2;
                case 0x20D67DEu: goto resume_3;
                case 0x20D67E0u: goto resume_4;
                case 0x20D67E2u: goto resume_5;
                case 0x20D67EAu: goto resume_6;
                case 0x20D6808u: goto resume_7;
                case 0x20D680Au: goto resume_8;
                case 0x20D6812u: goto resume_9;
                case 0x20D6816u: goto resume_10;
                case 0x20D6828u: goto resume_11;
                }
                if (((__ret_2 & ~1u) - 0x20D67AEu) < 130u)
                    throw JumpError("FUN_020D67AC", 0x20D682Au, __ret_2);
                uint tmp_2002 = ctx.R14;
                IndirectJump(ctx, __ret_2);
                TailJump(ctx, tmp_2002, __return_address);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
