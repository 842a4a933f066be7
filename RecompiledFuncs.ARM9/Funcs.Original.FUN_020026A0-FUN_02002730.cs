/*
 * Recompiled ARM9 routines that maintain a 16-bit mask halfword at 0x2113A00 and write fixed byte
 * values to addresses in the 0x4000242–0x4000249 range. FUN_020026A0 and FUN_02002730 each record
 * the new selection from R0 in a slot (offset 10 or 18). They put the previously recorded bits
 * back into the mask, clear the new bits, then choose byte writes by comparing R0 against a few
 * values. FUN_02002718 ORs the low half of R0 into the mask. All three add cycle costs to
 * Scheduler.Cycles, service due events at entry, and leave by an indirect jump to 0x2002325; the
 * two selector routines return the mask in R0 and can also be entered mid-body through their
 * resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores R0 as the new halfword at 0x2113A00+10 and updates the mask so the old
        /// selection's bits return and the new one's bits are removed. It then walks a signed
        /// compare tree: 0x10, 0x20, 0x30, 0x40, 0x60 and 0x70 each lead to a fixed chain of byte
        /// writes at 0x4000244–0x4000246, and every other value writes nothing. The updated mask is
        /// returned in R0.
        /// </summary>
        public static void FUN_020026A0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20026A0);
            // R14 with the Thumb bit cleared; if the final jump target equals it, the jump is
            // treated as a plain return at pending_ret.
            uint resumeTag = (ctx.R14 & 0xFFFFFFFEu);
            // If a resume is pending for one of this routine's internal addresses, execution
            // continues at that label and skips the entry block, including the mask update; the
            // addresses are tried in order and the first match wins.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20026BE))
                    goto pending_20026BE;
                if (Recomp.TakePendingResume(0x20026C4))
                    goto pending_20026C4;
                if (Recomp.TakePendingResume(0x20026D0))
                    goto pending_20026D0;
                if (Recomp.TakePendingResume(0x20026D6))
                    goto pending_20026D6;
                if (Recomp.TakePendingResume(0x20026DC))
                    goto pending_20026DC;
                if (Recomp.TakePendingResume(0x20026E2))
                    goto pending_20026E2;
                if (Recomp.TakePendingResume(0x20026E8))
                    goto pending_20026E8;
                if (Recomp.TakePendingResume(0x20026EE))
                    goto pending_20026EE;
                if (Recomp.TakePendingResume(0x20026F4))
                    goto pending_20026F4;
                if (Recomp.TakePendingResume(0x20026F8))
                    goto pending_20026F8;
                if (Recomp.TakePendingResume(0x20026FA))
                    goto pending_20026FA;
            }
            // The block's fetch cost is charged before it runs, and due events are handled only
            // here at block entry, before any memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026A0, 9, true);
            Recomp.NoteBlock(ctx, 0x20026A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20026A0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002704);
            ctx.R1 = unchecked((uint)0x2113A00);
            // The old selection must be read from offset 10 before it is overwritten below.
            // Example: mask 0x0003, old selection 0x0010, R0 0x0020 gives (0x0010 | 0x0003) &
            // ~0x0020 = 0x0013.
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R2 = Loads.Halfword(ctx.R1 + 10u);
            ctx.R2 = ctx.R2 | ctx.R3;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // Only the low 16 bits of R0 are kept in the slot.
            Memory.Write16(ctx.R1 + 10u, (ushort)ctx.R0);
            {
                // Sets flags as a subtract-compare with 0x30; the branches below read them as
                // signed tests, so a value with bit 31 set counts as negative.
                uint _diff = ctx.R0 - 0x30u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x30u;
                ctx.V = (int)(((ctx.R0 ^ 0x30u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            // Z clear with N equal to V is signed greater-than: R0 above 0x30 goes to the upper
            // half of the tree.
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026C4, true);
                goto pending_20026C4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026A0, 1, true);
            // Greater-than already failed, so this greater-or-equal test holds only for R0 ==
            // 0x30.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026EE, true);
                goto pending_20026EE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026A0, 2, true);
            {
                uint _diff = ctx.R0 - 0x10u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x10u;
                ctx.V = (int)(((ctx.R0 ^ 0x10u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            // R0 from 0x11 to 0x2F continues at pending_20026BE.
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026BE, true);
                goto pending_20026BE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026A0, 1, true);
            // Holds only for R0 == 0x10.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026F4, true);
                goto pending_20026F4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026A0, 2, true);
            {
                // The flags from this compare are not tested before the unconditional jump, so
                // every R0 below 0x10, negative ones included, skips all writes.
                uint _diff = ctx.R0 - 0x00u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x00u;
                ctx.V = (int)(((ctx.R0 ^ 0x00u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20026FA, true);
            goto pending_20026FA;
            // Reached for 0x11–0x2F; only 0x20 leads to a write.
            pending_20026BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026A0, 1, true) + CPUTiming.FetchCycles(0x20026C0, 1, true);
            {
                uint _diff = ctx.R0 - 0x20u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x20u;
                ctx.V = (int)(((ctx.R0 ^ 0x20u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026DC, true);
                goto pending_20026DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20026FA, true);
            goto pending_20026FA;
            // Reached for R0 above 0x30: 0x61 and up go to pending_20026D0, exactly 0x60 to
            // pending_20026D6, exactly 0x40 to pending_20026E2, the rest skip.
            pending_20026C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 2, true);
            {
                uint _diff = ctx.R0 - 0x60u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x60u;
                ctx.V = (int)(((ctx.R0 ^ 0x60u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026D0, true);
                goto pending_20026D0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 1, true);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026D6, true);
                goto pending_20026D6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 2, true);
            {
                uint _diff = ctx.R0 - 0x40u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x40u;
                ctx.V = (int)(((ctx.R0 ^ 0x40u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026E2, true);
                goto pending_20026E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20026FA, true);
            goto pending_20026FA;
            // R0 above 0x60; only 0x70 leads to writes.
            pending_20026D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 2, true);
            {
                uint _diff = ctx.R0 - 0x70u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x70u;
                ctx.V = (int)(((ctx.R0 ^ 0x70u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026E8, true);
                goto pending_20026E8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20026FA, true);
            goto pending_20026FA;
            // R0 == 0x60 writes 0x8B to 0x4000246, then falls into the 0x20 case, which adds 0x83
            // at 0x4000245.
            pending_20026D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002708);
            ctx.R0 = unchecked((uint)0x4000246);
            ctx.R1 = 0x8Bu;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // Sets R1 and R0 and jumps to the shared store at pending_20026F8 instead of writing
            // here.
            pending_20026DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026C0, 2, true) + CPUTiming.FetchCycles(0x20026E0, 1, true);
            {
                uint _d = 0x83u;
                ctx.N = (int)_d < 0;
                ctx.Z = _d == 0;
                ctx.R1 = _d;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200270C);
            ctx.R0 = unchecked((uint)0x4000245);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20026F8, true);
            goto pending_20026F8;
            // R0 == 0x40 writes 0x83 to 0x4000246 only.
            pending_20026E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026E0, 3, true);
            {
                uint _d = 0x83u;
                ctx.N = (int)_d < 0;
                ctx.Z = _d == 0;
                ctx.R1 = _d;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002708);
            ctx.R0 = unchecked((uint)0x4000246);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20026F8, true);
            goto pending_20026F8;
            // R0 == 0x70 writes 0x9B to 0x4000246, then falls through the 0x30 and 0x10 cases, so
            // 0x4000245 and 0x4000244 are written too.
            pending_20026E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026E0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002708);
            ctx.R0 = unchecked((uint)0x4000246);
            ctx.R1 = 0x9Bu;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // R0 == 0x30, or fall-through from 0x70, writes 0x93 to 0x4000245 and continues into
            // the 0x10 case.
            pending_20026EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026E0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200270C);
            ctx.R0 = unchecked((uint)0x4000245);
            ctx.R1 = 0x93u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // Ends every chain that reaches it with 0x83 written to 0x4000244 by the shared store.
            pending_20026F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026E0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002710);
            ctx.R0 = unchecked((uint)0x4000244);
            {
                uint _d = 0x83u;
                ctx.N = (int)_d < 0;
                ctx.Z = _d == 0;
                ctx.R1 = _d;
            }
            // The shared single-byte store; each jump here has already set R0 to the address and
            // R1 to the value.
            pending_20026F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026E0, 1, true);
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // Common exit for all paths: R0 is reloaded with the updated mask as the return value.
            pending_20026FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20026E0, 3, true) + CPUTiming.FetchCycles(0x2002700, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002704);
            ctx.R0 = unchecked((uint)0x2113A00);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002714);
            ctx.R3 = 0x2002325;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Bit 0 of the target is passed to JumpCycles as the Thumb flag; the address checks
            // below use the target with bit 0 cleared.
            uint _jmp0 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jmp0, (_jmp0 & 1u) != 0);
            if ((_jmp0 & ~1u) == resumeTag) goto pending_ret;
            // A target matching one of this routine's labels continues there.
            switch (_jmp0 & ~1u)
            {
                case 0x20026BE: goto pending_20026BE;
                case 0x20026C4: goto pending_20026C4;
                case 0x20026D0: goto pending_20026D0;
                case 0x20026D6: goto pending_20026D6;
                case 0x20026DC: goto pending_20026DC;
                case 0x20026E2: goto pending_20026E2;
                case 0x20026E8: goto pending_20026E8;
                case 0x20026EE: goto pending_20026EE;
                case 0x20026F4: goto pending_20026F4;
                case 0x20026F8: goto pending_20026F8;
                case 0x20026FA: goto pending_20026FA;
            }
            // Any other target from 0x20026A2 up to 0x2002717 lies inside this routine but has no
            // label, so it raises a jump error. Through unsigned wrap-around, targets below the
            // start fall outside the range and pass on.
            if ((_jmp0 & ~1u) - 0x20026A2 < 0x76)
                throw Recomp.JumpError("FUN_020026A0", 0x2002700, _jmp0);
            // R14 is copied before the indirect call, which may change it; the copy and resumeTag
            // are passed to TailJump.
            uint _jret0 = ctx.R14;
            Recomp.IndirectJump(ctx, _jmp0);
            Recomp.TailJump(ctx, _jret0, resumeTag);
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of R14, so the returned-to state matches
            // the caller's instruction set.
            pending_ret: ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// ORs the low 16 bits of R0 into the mask at 0x2113A00 and exits through the same indirect
        /// jump. It has no resume labels, and R0 is left as passed.
        /// </summary>
        public static void FUN_02002718(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002718);
            uint _resumeTag = (ctx.R14 & 0xFFFFFFFEu);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002700, 4, true) + CPUTiming.FetchCycles(0x2002720, 4, true);
            Recomp.NoteBlock(ctx, 0x2002718);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2002718);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002728);
            ctx.R2 = unchecked((uint)0x2113A00);
            // The left then right shift by 16 keeps only the low halfword: 0x12345678 becomes
            // 0x5678.
            ctx.R1 = ctx.R0 << 16;
            ctx.R3 = Loads.Halfword(ctx.R2);
            {
                uint _val = ctx.R1 >> 16;
                ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = _val;
            }
            // N and Z are set from the ORed value, as a flag-setting OR does.
            uint _val1 = ctx.R1 | ctx.R3;
            ctx.N = (int)_val1 < 0;
            ctx.Z = _val1 == 0;
            ctx.R1 = _val1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200272C);
            ctx.R3 = 0x2002325;
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            uint _jmp1 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jmp1, (_jmp1 & 1u) != 0);
            if ((_jmp1 & ~1u) == _resumeTag) goto _ret;
            // Targets from 0x200271A up to 0x200272F fall inside this routine, which has no labels
            // to resume at, so they raise a jump error.
            if ((_jmp1 & ~1u) - 0x200271A < 0x16)
                throw Recomp.JumpError("FUN_02002718", 0x2002726, _jmp1);
            uint _ret1 = ctx.R14;
            Recomp.IndirectJump(ctx, _jmp1);
            Recomp.TailJump(ctx, _ret1, _resumeTag);
            _ret: ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same scheme as FUN_020026A0 but with the slot at offset 18. Only 4, 0x80 and 0x180 lead
        /// to byte writes, at 0x4000242, 0x4000248 and 0x4000249; the mask is returned in R0.
        /// </summary>
        public static void FUN_02002730(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002730);
            uint _resumeTag = (ctx.R14 & 0xFFFFFFFEu);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2002754))
                    goto pending_2002754;
                if (Recomp.TakePendingResume(0x200275E))
                    goto pending_200275E;
                if (Recomp.TakePendingResume(0x2002764))
                    goto pending_2002764;
                if (Recomp.TakePendingResume(0x200276A))
                    goto pending_200276A;
                if (Recomp.TakePendingResume(0x200276E))
                    goto pending_200276E;
                if (Recomp.TakePendingResume(0x2002770))
                    goto pending_2002770;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002720, 8, true) + CPUTiming.FetchCycles(0x2002740, 1, true);
            Recomp.NoteBlock(ctx, 0x2002730);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2002730);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002778);
            ctx.R1 = unchecked((uint)0x2113A00);
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R2 = Loads.Halfword(ctx.R1 + 18u);
            ctx.R2 = ctx.R2 | ctx.R3;
            ctx.R2 = ctx.R2 & ~ctx.R0;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            Memory.Write16(ctx.R1 + 18u, (ushort)ctx.R0);
            {
                uint _diff = ctx.R0 - 0x80u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x80u;
                ctx.V = (int)(((ctx.R0 ^ 0x80u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            // Signed greater-than: R0 above 0x80 goes to pending_2002754.
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002754, true);
                goto pending_2002754;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 1, true);
            // Greater-than already failed, so only R0 == 0x80 reaches pending_200276A.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200276A, true);
                goto pending_200276A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 2, true);
            {
                uint _diff = ctx.R0 - 0x04u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x04u;
                ctx.V = (int)(((ctx.R0 ^ 0x04u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            // R0 from 0x05 to 0x7F writes nothing.
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002770, true);
                goto pending_2002770;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 2, true);
            {
                uint _diff = ctx.R0 - 0x00u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x00u;
                ctx.V = (int)(((ctx.R0 ^ 0x00u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            // Negative R0 writes nothing.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002770, true);
                goto pending_2002770;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 1, true);
            // R0 == 0 writes nothing.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002770, true);
                goto pending_2002770;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 2, true);
            {
                uint _diff = ctx.R0 - 0x04u;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x04u;
                ctx.V = (int)(((ctx.R0 ^ 0x04u) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            // Only 1–4 remain here; just 4 writes, and 1–3 go to the exit.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200275E, true);
                goto pending_200275E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002770, true);
            goto pending_2002770;
            pending_2002754:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 4, true);
            // R1 becomes 6 << 6 = 0x180; only R0 == 0x180 goes on to writes.
            ctx.R1 = 6u;
            ctx.R1 = ctx.R1 << 6;
            {
                uint _diff = ctx.R0 - ctx.R1;
                ctx.N = (int)_diff < 0;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= ctx.R1;
                ctx.V = (int)(((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ _diff)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002764, true);
                goto pending_2002764;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002770, true);
            goto pending_2002770;
            // R0 == 4 writes 0x84 to 0x4000242 through the shared store.
            pending_200275E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002740, 1, true) + CPUTiming.FetchCycles(0x2002760, 2, true);
            {
                uint _d = 0x84u;
                ctx.N = (int)_d < 0;
                ctx.Z = _d == 0;
                ctx.R1 = _d;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200277C);
            ctx.R0 = unchecked((uint)0x4000242);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200276E, true);
            goto pending_200276E;
            // R0 == 0x180 writes 0x81 to 0x4000249, then falls into the 0x80 case.
            pending_2002764:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002760, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002780);
            ctx.R0 = unchecked((uint)0x4000249);
            ctx.R1 = 0x81u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // R0 == 0x80, or fall-through from 0x180, writes 0x81 to 0x4000248 by the shared
            // store.
            pending_200276A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002760, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002784);
            ctx.R0 = unchecked((uint)0x4000248);
            {
                uint _d = 0x81u;
                ctx.N = (int)_d < 0;
                ctx.Z = _d == 0;
                ctx.R1 = _d;
            }
            pending_200276E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002760, 1, true);
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // Common exit: R0 is reloaded with the updated mask as the return value.
            pending_2002770:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002760, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002778);
            ctx.R0 = unchecked((uint)0x2113A00);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002788);
            ctx.R3 = 0x2002325;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint _jmp2 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jmp2, (_jmp2 & 1u) != 0);
            if ((_jmp2 & ~1u) == _resumeTag) goto _ret;
            switch (_jmp2 & ~1u)
            {
                case 0x2002754: goto pending_2002754;
                case 0x200275E: goto pending_200275E;
                case 0x2002764: goto pending_2002764;
                case 0x200276A: goto pending_200276A;
                case 0x200276E: goto pending_200276E;
                case 0x2002770: goto pending_2002770;
            }
            // Targets from 0x2002732 up to 0x200278B fall inside this routine but match no label,
            // so they raise a jump error.
            if ((_jmp2 & ~1u) - 0x2002732 < 0x5A)
                throw Recomp.JumpError("FUN_02002730", 0x2002776, _jmp2);
            // R14 is saved before the indirect call may change it, then handed with _resumeTag to
            // TailJump.
            uint _ret2 = ctx.R14;
            Recomp.IndirectJump(ctx, _jmp2);
            Recomp.TailJump(ctx, _ret2, _resumeTag);
            _ret: ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

    }
}
