/*
 * Emulates a group of ARM7 routines against one shared RecompContext register file, charging
 * scheduler cycles per block and calling HandleEvents once S.Cycles reaches S.NextEvent. Memory
 * goes through Mem and Ld, and each routine ends by comparing its branch target with the caller's
 * return address captured at entry. A match writes the Thumb bit into CPSR and returns; a target
 * inside the routine's own address range either continues at a label or throws; anything else goes
 * through IndirectJump and then TailJump. The two routines that call others record each call site
 * with PushActiveCall, so after an unwind they can re-enter at that site by consuming a pending
 * resume address. Together they cover a polling loop that dispatches through a word table, a
 * shift-and-add reduction, halfword and byte read-modify-writes, a tail branch and a 16-step loop.
 */
using LibRecomp;
using LibRecomp.ARM7;
using Ld = LibRecomp.ARM7.Loads;
using CT = LibRecomp.ARM7.CPUTiming;
using S = NTRModern.ARM7.Scheduler;
using Mem = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R1–R7 and R14, then loops over the halfword at the address loaded from the literal
        /// at 0x37FED48, choosing a code in R1 on each pass. 0xFFFFFFFC leaves the loop, 0xFFFFFFFD
        /// restarts it, and any other code dispatches on the low 5 bits of R4.
        /// </summary>
        public static void FUN_037FECBC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37FECBC);
            // entryThumb is the caller's return address with bit 0 cleared; the exit compares the
            // popped target against it to tell a plain return from a jump elsewhere.
            uint entryThumb = ctx.R14 & ~1u;
            // On re-entry after an unwind, TakePendingResume selects the label for the saved call
            // site, bypassing the prologue so the frame already below R13 is used as is.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x37FECCE)) goto LBL_37fecce;
                if (Recomp.TakePendingResume(0x37FECE6)) goto LBL_37fece6;
                if (Recomp.TakePendingResume(0x37FECEA)) goto LBL_37fecea;
                if (Recomp.TakePendingResume(0x37FECF4)) goto LBL_37fecf4;
                if (Recomp.TakePendingResume(0x37FECFA)) goto LBL_37fecfa;
                if (Recomp.TakePendingResume(0x37FED04)) goto LBL_37fed04;
                if (Recomp.TakePendingResume(0x37FED06)) goto LBL_37fed06;
                if (Recomp.TakePendingResume(0x37FED2E)) goto LBL_37fed2e;
                if (Recomp.TakePendingResume(0x37FED30)) goto LBL_37fed30;
                if (Recomp.TakePendingResume(0x37FED40)) goto LBL_37fed40;
                if (Recomp.TakePendingResume(0x37FED42)) goto LBL_37fed42;
            }
            S.Cycles += 22L;
            Recomp.NoteBlock(ctx, 0x37FECBCu);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FECBCu);
            uint mlsent7 = ctx.R13;
            // The frame is 8 words (0x20 bytes) below R13, with R1 at the lowest address and R14
            // at the highest, matching a push of R1–R7 and LR.
            uint mlspec7 = mlsent7 - 0x20u;
            Mem.Write32(mlspec7, ctx.R1);
            Mem.Write32(mlspec7 + 4u, ctx.R2);
            Mem.Write32(mlspec7 + 8u, ctx.R3);
            Mem.Write32(mlspec7 + 12u, ctx.R4);
            Mem.Write32(mlspec7 + 16u, ctx.R5);
            Mem.Write32(mlspec7 + 20u, ctx.R6);
            Mem.Write32(mlspec7 + 24u, ctx.R7);
            Mem.Write32(mlspec7 + 28u, ctx.R14);
            // SequentialSaving gives back cycles for the 8 sequential stores, reducing the flat
            // cost added at block entry.
            S.Cycles -= CT.SequentialSaving(mlspec7, 8);
            ctx.R13 = mlsent7 - 0x20u;
            ctx.R0 = 3u;
            ctx.R5 = Ld.Word(0x37FED48u);
            // ~3 is 0xFFFFFFFC and adding 1 gives 0xFFFFFFFD; this is stored over the saved R1
            // slot at [R13] and acts as the restart code checked at LBL_37fed06.
            ctx.R0 = ~ctx.R0;
            uint va1756 = ctx.R0;
            uint va1757 = (uint)(1u);
            uint r1756_1757 = va1756 + va1757;
            ctx.V = (int)((va1756 ^ r1756_1757) & (va1757 ^ r1756_1757)) < 0;
            ctx.R0 = r1756_1757;
            // Offset 4 of the frame holds the saved R2, so R4 starts as the caller's R2.
            ctx.R4 = Ld.Word((ctx.R13 + 4u));
            // R7 and R6 are R5 shifted right by 18 and 12, and serve as the two masks tested
            // against the halfword read at R5.
            ctx.R7 = (ctx.R5 >> 18);
            Mem.Write32(ctx.R13, ctx.R0);
            uint va1764 = ctx.R5 >> 12;
            // Carry is bit 11 of R5, the last bit shifted out by the shift of 12: (4 & 0xFFFFEFFF)
            // << 9 = 0x800.
            ctx.C = (ctx.R5 & ((4u & 0xFFFFEFFFu) << 9)) != 0;
            ctx.R6 = va1764;
            LBL_37fecce:
            S.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x37FECCEu);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FECCEu);
            // The loop head rereads the halfword on every pass, since the calls and the write
            // below can change what R5 points at.
            ctx.R0 = Ld.Halfword(ctx.R5);
            uint res1765 = ctx.R0 & ctx.R6;
            ctx.N = (int)(res1765) < 0;
            ctx.Z = res1765 == 0u;
            // A zero test result goes on to the calls; a nonzero one sets bits 14 and 15 (3 << 14
            // = 0xC000) in the halfword and restarts.
            if (ctx.Z) { S.Cycles += 4L; }
            else
            {
                S.Cycles += 20L;
                ctx.R0 = 3u;
                ctx.R1 = Ld.Halfword(ctx.R5);
                ctx.R0 = ctx.R0 << 14;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Only the low 16 bits are stored; for example, a halfword of 0x0100 becomes
                // 0xC100.
                Mem.Write16(ctx.R5, (ushort)(ctx.R0));
                ctx.R0 = 3u;
                ctx.R0 = ~ctx.R0;
                // R1 = 0xFFFFFFFD equals the word at [R13], so LBL_37fed06 sends control straight
                // back to the loop head.
                ctx.R1 = (ctx.R0 + 1u);
                S.Cycles += 4L;
                goto LBL_37fed06;
            }
            LBL_37fece6:
            S.Cycles += 4L;
            S.Cycles += 4L;
            // R14 gets the return address with bit 0 set. If an unwind is in progress after the
            // call and resuming here is refused, the whole function returns at once.
            ctx.R14 = 0x37FECEBu;
            Recomp.PushActiveCall(0x37FECEAu);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FECEAu)) { return; }
            LBL_37fecea:
            S.Cycles += 8L;
            ctx.R1 = Ld.Halfword(ctx.R5);
            // The fresh halfword is tested against R7: zero goes to LBL_37fecfa, and nonzero calls
            // FUN_037FE74C and sets R1 = 0xFFFFFFFC, which ends the loop.
            uint res1766 = ctx.R1 & ctx.R7;
            ctx.N = (int)(res1766) < 0;
            ctx.Z = res1766 == 0u;
            if (ctx.Z) { S.Cycles += 4L; goto LBL_37fecfa; }
            S.Cycles += 4L;
            S.Cycles += 4L;
            ctx.R14 = 0x37FECF5u;
            Recomp.PushActiveCall(0x37FECF4u);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FECF4u)) { return; }
            LBL_37fecf4:
            S.Cycles += 6L;
            ctx.R1 = 3u;
            ctx.R1 = ~ctx.R1;
            S.Cycles += 4L;
            goto LBL_37fed06;
            LBL_37fecfa:
            S.Cycles += 12L;
            // 65 << 20 is 0x04100000; R4 is reloaded from that word and later supplies the table
            // index and bit 5.
            ctx.R1 = 65u;
            uint r1774 = ctx.R1 << 20;
            ctx.N = (int)(r1774) < 0;
            ctx.Z = r1774 == 0u;
            // Carry is bit 12 of 65 (0x41), the last bit shifted out by the shift of 20, so it is
            // 0 here.
            ctx.C = (ctx.R1 & ((1u & 0xFFFFEFFFu) << 12)) != 0;
            ctx.R1 = r1774;
            ctx.R4 = Ld.Word(ctx.R1);
            S.Cycles += 4L;
            ctx.R14 = 0x37FED05u;
            Recomp.PushActiveCall(0x37FED04u);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FED04u)) { return; }
            LBL_37fed04:
            S.Cycles += 2L;
            // R1 = 0 matches neither code at LBL_37fed06, so this path always reaches the table
            // dispatch.
            ctx.R1 = 0u;
            LBL_37fed06:
            S.Cycles += 8L;
            // R1 equal to 0xFFFFFFFC exits through LBL_37fed42; R1 equal to the word at [R13],
            // stored as 0xFFFFFFFD in the prologue, restarts the loop.
            ctx.R0 = 3u;
            ctx.R0 = ~ctx.R0;
            uint vb1776 = ctx.R1;
            uint vb1777 = ctx.R0;
            uint r1776_1777 = vb1776 - vb1777;
            ctx.N = (int)(r1776_1777) < 0;
            ctx.Z = r1776_1777 == 0u;
            ctx.C = vb1776 >= vb1777;
            ctx.V = (int)((vb1776 ^ vb1777) & (vb1776 ^ r1776_1777)) < 0;
            if (ctx.Z) { S.Cycles += 4L; goto LBL_37fed42; }
            S.Cycles += 8L;
            ctx.R0 = Ld.Word(ctx.R13);
            uint vb1778 = ctx.R1;
            uint vb1779 = ctx.R0;
            uint r1778_1779 = vb1778 - vb1779;
            ctx.Z = r1778_1779 == 0u;
            ctx.C = vb1778 >= vb1779;
            ctx.V = (int)((vb1778 ^ vb1779) & (vb1778 ^ r1778_1779)) < 0;
            if (ctx.Z) { S.Cycles += 4L; goto LBL_37fecce; }
            S.Cycles += 6L;
            // Shifting left and then right by 27 keeps the low 5 bits of R4, an index from 0 to
            // 31; index 0 restarts the loop with no dispatch.
            ctx.R0 = ctx.R4 << 27;
            uint r1780 = (ctx.R0 >> 27);
            ctx.Z = r1780 == 0u;
            ctx.C = (ctx.R0 & ((2u & 0xFFFFEFFFu) << 25)) != 0;
            ctx.R0 = r1780;
            if (ctx.Z) { S.Cycles += 4L; goto LBL_37fecce; }
            S.Cycles += 14L;
            // The entry is read at base + index * 4 in the word table whose base comes from the
            // literal at 0x37FED4C; index 3, for example, reads base + 12.
            ctx.R1 = Ld.Word(0x37FED4Cu);
            ctx.R2 = ctx.R0 << 2;
            ctx.R3 = Ld.Word((ctx.R1 + ctx.R2));
            uint vb1786 = ctx.R3;
            uint vb1787 = 0u;
            uint r1786_1787 = vb1786 - vb1787;
            ctx.Z = r1786_1787 == 0u;
            ctx.V = (int)((vb1786 ^ vb1787) & (vb1786 ^ r1786_1787)) < 0;
            // A zero entry goes to LBL_37fed30. A nonzero entry calls FUN_037FB9A0 with R0 =
            // index, R1 = R4 >> 6, R2 = bit 5 of R4 and R3 = the entry.
            if (ctx.Z) { S.Cycles += 4L; goto LBL_37fed30; }
            S.Cycles += 10L;
            ctx.R2 = ctx.R4 << 26;
            ctx.R1 = (ctx.R4 >> 6);
            // Shifting left by 26 and right by 31 isolates bit 5; R4 = 0x25 gives index 5 and R2 =
            // 1.
            uint r1787 = (ctx.R2 >> 31);
            ctx.N = (int)(r1787) < 0;
            ctx.Z = r1787 == 0u;
            ctx.C = (ctx.R2 & ((1u & 0xFFFFEFFFu) << 30)) != 0;
            ctx.R2 = r1787;
            S.Cycles += 4L;
            ctx.R14 = 0x37FED2Fu;
            Recomp.PushActiveCall(0x37FED2Eu);
            Funcs.FUN_037FB9A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FED2Eu)) { return; }
            LBL_37fed2e:
            S.Cycles += 2L;
            S.Cycles += 4L;
            goto LBL_37fecce;
            LBL_37fed30:
            S.Cycles += 6L;
            // With no table entry, bit 5 of R4 decides. If set, the loop restarts; if clear, R4
            // gets bit 5 (R4 | 32) and is passed in R0 to FUN_037FEC78, so 0x07 becomes 0x27.
            ctx.R0 = ctx.R4 << 26;
            uint r1789 = (ctx.R0 >> 31);
            ctx.Z = r1789 == 0u;
            ctx.C = (ctx.R0 & ((1u & 0xFFFFEFFFu) << 30)) != 0;
            ctx.R0 = r1789;
            if (!ctx.Z) { S.Cycles += 4L; goto LBL_37fecce; }
            S.Cycles += 10L;
            ctx.R0 = 32u;
            ctx.R4 = ctx.R4 | ctx.R0;
            uint va1793 = ctx.R4;
            // Adding 0 copies R4 into R0 while setting flags; C and V always come out clear.
            uint va1794 = (uint)(0u);
            uint r1793_1794 = va1793 + va1794;
            ctx.N = (int)(r1793_1794) < 0;
            ctx.Z = r1793_1794 == 0u;
            ctx.C = r1793_1794 < va1793;
            ctx.V = (int)((va1793 ^ r1793_1794) & (va1794 ^ r1793_1794)) < 0;
            ctx.R0 = r1793_1794;
            S.Cycles += 4L;
            ctx.R14 = 0x37FED41u;
            Recomp.PushActiveCall(0x37FED40u);
            Funcs.FUN_037FEC78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FED40u)) { return; }
            LBL_37fed40:
            S.Cycles += 2L;
            S.Cycles += 4L;
            goto LBL_37fecce;
            LBL_37fed42:
            S.Cycles += 10L;
            // The epilogue reloads R1–R7 from the seven lower slots. R1 therefore comes back as
            // the word written at [R13] in the prologue, while R2–R7 regain the caller's values.
            uint mlssrc7 = ctx.R13;
            uint mlspc7 = mlssrc7;
            ctx.R1 = Mem.Read32(mlspc7);
            ctx.R2 = Mem.Read32(mlspc7 + 4u);
            ctx.R3 = Mem.Read32(mlspc7 + 8u);
            ctx.R4 = Mem.Read32(mlspc7 + 12u);
            ctx.R5 = Mem.Read32(mlspc7 + 16u);
            ctx.R6 = Mem.Read32(mlspc7 + 20u);
            ctx.R7 = Mem.Read32(mlspc7 + 24u);
            S.Cycles -= CT.SequentialSaving(mlspc7, 7);
            ctx.R13 = mlssrc7 + 28u;
            uint mplpop7 = ctx.R13;
            uint mplpc7 = mplpop7;
            // The saved R14 is read into R3 and used as the branch target, so R3 ends holding that
            // address.
            ctx.R3 = Mem.Read32(mplpc7);
            ctx.R13 = mplpop7 + 4u;
            uint mlr7cse8 = ctx.R3;
            S.Cycles += CT.JumpCycles(mlr7cse8, (mlr7cse8 & 1u) != 0);
            // Bit 0 of the target selects Thumb or ARM timing in JumpCycles and becomes the T bit
            // on leaving.
            if ((mlr7cse8 & ~1u) == entryThumb) goto LBL_37fecbc_r4a8c69d3_LEAVE;
            // Targets that land on a label in this function continue there without leaving the
            // method.
            switch (mlr7cse8 & ~1u)
            {
                case 0x37FECCEu: goto LBL_37fecce;
                case 0x37FECE6u: goto LBL_37fece6;
                case 0x37FECFAu: goto LBL_37fecfa;
                case 0x37FED06u: goto LBL_37fed06;
                case 0x37FED30u: goto LBL_37fed30;
                case 0x37FED42u: goto LBL_37fed42;
            }
            // Other targets from 0x037FECBE to 0x037FED47 (0x037FECBE + 137) have no label and
            // throw. Lower addresses wrap to large unsigned differences, so they skip the throw.
            if (((mlr7cse8 & ~1u) - 0x037FECBEu) <= 137u)
                throw Recomp.JumpError("FUN_037FECBC", 0x037FED46u, mlr7cse8);
            {
                uint mx_r4a8c69d3 = ctx.R14;
                // Targets outside the function go through IndirectJump, then TailJump with the R14
                // captured just before and the entry return address.
                Recomp.IndirectJump(ctx, mlr7cse8);
                Recomp.TailJump(ctx, mx_r4a8c69d3, entryThumb);
            }
            LBL_37fecbc_r4a8c69d3_LEAVE:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((mlr7cse8 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Leaf routine that reduces R0 through masked shift-and-add steps, using mask words loaded
        /// from the literals at 0x37FED7C, 0x37FED80 and 0x37FED84. It returns the low 8 bits of
        /// the final sum in R0 and overwrites R1 and R2.
        /// </summary>
        public static void FUN_037FED50(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37FED50);
            uint entryThumb = ctx.R14 & ~1u;
            S.Cycles += 48L;
            Recomp.NoteBlock(ctx, 0x37FED50u);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FED50u);
            ctx.R1 = Ld.Word(0x37FED7Cu);
            ctx.R2 = (ctx.R0 >> 1);
            ctx.R1 = ctx.R1 & ctx.R2;
            // R1 = R0 - (mask1 & (R0 >> 1)); the subtraction wraps modulo 2^32.
            ctx.R1 = ctx.R0 - ctx.R1;
            ctx.R2 = ctx.R1;
            ctx.R0 = Ld.Word(0x37FED80u);
            ctx.R1 = (ctx.R1 >> 2);
            ctx.R2 = ctx.R2 & ctx.R0;
            // The second mask is applied both to the value and to its copy shifted right by 2
            // before the two are added.
            ctx.R0 = ctx.R0 & ctx.R1;
            uint va1801 = ctx.R2;
            uint va1802 = ctx.R0;
            uint r1801_1802 = va1801 + va1802;
            ctx.R1 = r1801_1802;
            ctx.R0 = (ctx.R1 >> 4);
            uint va1803 = ctx.R1;
            uint va1804 = ctx.R0;
            uint r1803_1804 = va1803 + va1804;
            ctx.R1 = r1803_1804;
            // After the fold by 4, the third mask is applied; the folds by 8 and 16 that follow
            // are not masked.
            ctx.R0 = Ld.Word(0x37FED84u);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = (ctx.R1 >> 8);
            uint va1805 = ctx.R1;
            uint va1806 = ctx.R0;
            uint r1805_1806 = va1805 + va1806;
            ctx.R1 = r1805_1806;
            ctx.R0 = (ctx.R1 >> 16);
            uint va1807 = ctx.R1;
            uint va1808 = ctx.R0;
            uint r1807_1808 = va1807 + va1808;
            ctx.V = (int)((va1807 ^ r1807_1808) & (va1808 ^ r1807_1808)) < 0;
            ctx.R0 = r1807_1808;
            // Shifting left and then right by 24 keeps bits 0–7, so a sum of 0x00001A05 returns 5.
            ctx.R0 = ctx.R0 << 24;
            uint r1809 = (ctx.R0 >> 24);
            ctx.N = (int)(r1809) < 0;
            ctx.Z = r1809 == 0u;
            ctx.C = (ctx.R0 & ((1u & 0xFFFFEFFFu) << 23)) != 0;
            ctx.R0 = r1809;
            uint mlr7cse9 = ctx.R14;
S.Cycles += CT.JumpCycles(mlr7cse9, (mlr7cse9 & 1u) != 0);
            if ((mlr7cse9 & ~1u) == entryThumb) goto LBL_37fed50_r4a8c69d3_LEAVE;
            // The self-range checked here runs from 0x037FED52 to 0x037FED79 (0x037FED52 + 39).
            if (((mlr7cse9 & ~1u) - 0x037FED52u) <= 39u)
                throw Recomp.JumpError("FUN_037FED50", 0x37FED78u, mlr7cse9);
            {
                uint mx_r4a8c69d3 = ctx.R14;
                Recomp.IndirectJump(ctx, mlr7cse9);
                Recomp.TailJump(ctx, mx_r4a8c69d3, entryThumb);
            }
            LBL_37fed50_r4a8c69d3_LEAVE:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Clears in the halfword at the address from the literal at 0x37FED98 every bit set in R0,
        /// then ORs in R1. For example, 0x00F0 with R0 = 0x0030 and R1 = 0x0001 becomes 0x00C1.
        /// </summary>
        public static void FUN_037FED88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37FED88);
            uint entryThumb = ctx.R14 & ~1u;
            S.Cycles += 18L;
            Recomp.NoteBlock(ctx, 0x37FED88u);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FED88u);
            ctx.R2 = Ld.Word(0x37FED98u);
            ctx.R3 = ~ctx.R0;
            ctx.R0 = Ld.Halfword(ctx.R2);
            ctx.R0 = ctx.R0 & ctx.R3;
            uint va1815 = ctx.R0;
            uint va1816 = ctx.R1;
            uint r1815_1816 = va1815 | va1816;
            ctx.N = (int)(r1815_1816) < 0;
            ctx.Z = r1815_1816 == 0u;
            ctx.R0 = r1815_1816;
            // Bits of R1 above bit 15 stay in the returned R0 but are dropped from the 16-bit
            // store.
            Mem.Write16(ctx.R2, (ushort)(ctx.R0));
            uint mlr7cse10 = ctx.R14;
S.Cycles += CT.JumpCycles(mlr7cse10, (mlr7cse10 & 1u) != 0);
            if ((mlr7cse10 & ~1u) == entryThumb) goto LBL_37fed88_r4a8c69d3_LEAVE;
            // The self-range runs from 0x037FED8A to 0x037FED95 (0x037FED8A + 11).
            if (((mlr7cse10 & ~1u) - 0x037FED8Au) <= 11u)
                throw Recomp.JumpError("FUN_037FED88", 0x37FED94u, mlr7cse10);
            {
                uint mx_r4a8c69d3 = ctx.R14;
                Recomp.IndirectJump(ctx, mlr7cse10);
                Recomp.TailJump(ctx, mx_r4a8c69d3, entryThumb);
            }
            LBL_37fed88_r4a8c69d3_LEAVE:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Sets R0 = 0xC000 (3 &lt;&lt; 14) and R1 to the low 16 bits of the caller's R0, so
        /// 0x12345 gives 0x2345. It then branches to the address loaded from the literal at
        /// 0x37FEDAC, leaving R14 as the caller's return address.
        /// </summary>
        public static void FUN_037FED9C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37FED9C);
            uint entryThumb = ctx.R14 & ~1u;
            S.Cycles += 16L;
            Recomp.NoteBlock(ctx, 0x37FED9Cu);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FED9Cu);
            // Adding 0 copies R0 into R1; V always comes out clear.
            uint vb1826 = ctx.R0;
            uint vb1827 = (uint)(0u);
            uint r1826_1827 = vb1826 + vb1827;
            ctx.V = (int)((vb1826 ^ r1826_1827) & (vb1827 ^ r1826_1827)) < 0;
            ctx.R1 = r1826_1827;
            ctx.R0 = 3u;
            ctx.R1 = ctx.R1 << 16;
            ctx.R3 = Ld.Word(0x37FEDACu);
            ctx.R0 = ctx.R0 << 14;
            uint r1828 = (ctx.R1 >> 16);
            ctx.N = (int)(r1828) < 0;
            ctx.Z = r1828 == 0u;
            ctx.C = (ctx.R1 & ((16u & 0xFFFFEFFFu) << 11)) != 0;
            ctx.R1 = r1828;
            uint mlr7cse11 = ctx.R3;
S.Cycles += CT.JumpCycles(mlr7cse11, (mlr7cse11 & 1u) != 0);
            // A loaded target equal to the caller's return address acts as a plain return; one
            // from 0x037FED9E to 0x037FEDA9 throws.
            if ((mlr7cse11 & ~1u) == entryThumb) goto LBL_37fed9c_r4a8c69d3_LEAVE;
            if (((mlr7cse11 & ~1u) - 0x037FED9Eu) <= 11u)
                throw Recomp.JumpError("FUN_037FED9C", 0x37FEDA8u, mlr7cse11);
            {
                uint mx_r4a8c69d3 = ctx.R14;
                Recomp.IndirectJump(ctx, mlr7cse11);
                Recomp.TailJump(ctx, mx_r4a8c69d3, entryThumb);
            }
            LBL_37fed9c_r4a8c69d3_LEAVE:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Sets bit 7 (OR 128) of the byte at the address from the literal at 0x37FEDBC and returns
        /// the new byte in R0, so 0x05 becomes 0x85.
        /// </summary>
        public static void FUN_037FEDB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37FEDB0);
            uint entryThumb = ctx.R14 & ~1u;
            S.Cycles += 16L;
            Recomp.NoteBlock(ctx, 0x37FEDB0u);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FEDB0u);
            ctx.R2 = Ld.Word(0x37FEDBCu);
            ctx.R0 = 128u;
            ctx.R1 = Mem.Read8(ctx.R2);
            uint va1841 = ctx.R0;
            uint va1842 = ctx.R1;
            uint r1841_1842 = va1841 | va1842;
            ctx.N = (int)(r1841_1842) < 0;
            ctx.Z = r1841_1842 == 0u;
            ctx.R0 = r1841_1842;
            Mem.Write8(ctx.R2, (byte)(ctx.R0));
            uint mlr7cse12 = ctx.R14;
S.Cycles += CT.JumpCycles(mlr7cse12, (mlr7cse12 & 1u) != 0);
            if ((mlr7cse12 & ~1u) == entryThumb) goto LBL_37fedb0_r4a8c69d3_LEAVE;
            // The self-range runs from 0x037FEDB2 to 0x037FEDBB (0x037FEDB2 + 9).
            if (((mlr7cse12 & ~1u) - 0x037FEDB2u) <= 9u)
                throw Recomp.JumpError("FUN_037FEDB0", 0x37FEDBAu, mlr7cse12);
            {
                uint mx_r4a8c69d3 = ctx.R14;
                Recomp.IndirectJump(ctx, mlr7cse12);
                Recomp.TailJump(ctx, mx_r4a8c69d3, entryThumb);
            }
            LBL_37fedb0_r4a8c69d3_LEAVE:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Saves R3–R5 and R14, clears bit 7 of the byte at the address from the literal at
        /// 0x37FEDEC, and calls FUN_037FF024 once per count in R5. It then zeroes two consecutive
        /// bytes at the address from the literal at 0x37FEDF0.
        /// </summary>
        public static void FUN_037FEDC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37FEDC0);
            uint entryThumb = ctx.R14 & ~1u;
            // Re-entry after an unwind resumes at the loop head or just after the call, reusing
            // the frame already below R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x37FEDD0u)) goto LBL_37fedd0;
                if (Recomp.TakePendingResume(0x37FEDD8u)) goto LBL_37fedd8;
            }
            S.Cycles += 20L;
            Recomp.NoteBlock(ctx, 0x37FEDC0u);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FEDC0u);
            uint mlsent12 = ctx.R13;
            // Four words (0x10 bytes) are pushed: R3 lowest, R14 highest.
            uint mlspec12 = mlsent12 - 0x10u;
            Mem.Write32(mlspec12, ctx.R3);
            Mem.Write32(mlspec12 + 4u, ctx.R4);
            Mem.Write32(mlspec12 + 8u, ctx.R5);
            Mem.Write32(mlspec12 + 12u, ctx.R14);
            S.Cycles -= CT.SequentialSaving(mlspec12, 4);
            ctx.R13 = mlsent12 - 0x10u;
            ctx.R2 = Ld.Word(0x37FEDECu);
            ctx.R0 = 127u;
            ctx.R1 = Mem.Read8(ctx.R2);
            ctx.R5 = 0u;
            // ANDing with 127 clears bit 7, so 0x85 becomes 0x05.
            ctx.R0 = ctx.R0 & ctx.R1;
            Mem.Write8(ctx.R2, (byte)(ctx.R0));
            // R4 = 1 is copied into R1 before each call.
            ctx.R4 = 1u;
            LBL_37fedd0:
            S.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x37FEDD0u);
            if ((S.Cycles >= S.NextEvent)) Recomp.HandleEvents(ctx, 0x37FEDD0u);
            // R0 takes the count from R5; R1 gets R4 through an add of 0 that leaves C and V
            // clear.
            ctx.R0 = ctx.R5;
            uint va1856 = ctx.R4;
            uint va1857 = (uint)(0u);
            uint r1856_1857 = va1856 + va1857;
            ctx.N = (int)(r1856_1857) < 0;
            ctx.Z = r1856_1857 == 0u;
            ctx.C = r1856_1857 < va1856;
            ctx.V = (int)((va1856 ^ r1856_1857) & (va1857 ^ r1856_1857)) < 0;
            ctx.R1 = r1856_1857;
            S.Cycles += 4L;
            ctx.R14 = 0x37FEDD9u;
            Recomp.PushActiveCall(0x37FEDD8u);
            Funcs.FUN_037FF024(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FEDD8u)) { return; }
            LBL_37fedd8:
            S.Cycles += 6L;
            // R5 is incremented after each call, and the signed less-than test (N != V) against 16
            // repeats the loop. Starting from 0, that covers counts 0 through 15.
            ctx.R5 = ctx.R5 + 1u;
            uint va1858 = ctx.R5;
            uint va1859 = (uint)(16u);
            uint r1858_1859 = va1858 - va1859;
            ctx.N = (int)(r1858_1859) < 0;
            ctx.C = va1858 >= va1859;
            ctx.V = (int)((va1858 ^ va1859) & (va1858 ^ r1858_1859)) < 0;
            if (ctx.N != ctx.V) { S.Cycles += 4L; goto LBL_37fedd0; }
            S.Cycles += 20L;
            ctx.R0 = Ld.Word(0x37FEDF0u);
            ctx.R1 = 0u;
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            // Zero is stored at the address from the literal at 0x37FEDF0 and at the following
            // byte.
            Mem.Write8(ctx.R0, (byte)(ctx.R1));
            Mem.Write8(ctx.R0 + 1u, (byte)(ctx.R1));
            uint mlssrc12 = ctx.R13;
            uint mlspc12 = mlssrc12;
            // The epilogue restores R3–R5 from the first three slots, then reads the saved R14
            // into R3 as the return target.
            ctx.R3 = Mem.Read32(mlspc12);
            ctx.R4 = Mem.Read32(mlspc12 + 4u);
            ctx.R5 = Mem.Read32(mlspc12 + 8u);
            S.Cycles -= CT.SequentialSaving(mlspc12, 3);
            ctx.R13 = mlssrc12 + 12u;
            uint mplpop12 = ctx.R13;
            uint mplpc12 = mplpop12;
            ctx.R3 = Mem.Read32(mplpc12);
            ctx.R13 = mplpop12 + 4u;
            uint mlr7cse13 = ctx.R3;
            S.Cycles += CT.JumpCycles(mlr7cse13, (mlr7cse13 & 1u) != 0);
            if ((mlr7cse13 & ~1u) == entryThumb) goto LBL_37fedc0_r4a8c69d3_LEAVE;
            // LBL_37fedd0 is the only in-function target; any other target from 0x037FEDC2 to
            // 0x037FEDEB (0x037FEDC2 + 41) throws.
            switch (mlr7cse13 & ~1u)
            {
                case 0x37FEDD0u: goto LBL_37fedd0;
            }
            if (((mlr7cse13 & ~1u) - 0x037FEDC2u) <= 41u)
                throw Recomp.JumpError("FUN_037FEDC0", 0x37FEDEAu, mlr7cse13);
            {
                uint mx_r4a8c69d3 = ctx.R14;
                Recomp.IndirectJump(ctx, mlr7cse13);
                Recomp.TailJump(ctx, mx_r4a8c69d3, entryThumb);
            }
            LBL_37fedc0_r4a8c69d3_LEAVE:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((mlr7cse13 & 1u) << 5), 0xFF);
            return;
        }
    }
}
