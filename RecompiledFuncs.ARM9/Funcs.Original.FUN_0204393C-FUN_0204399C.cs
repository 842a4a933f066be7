/*
 * Three emulated ARM9 Thumb routines each add a caller-supplied amount in R1 to a counter inside
 * the structure addressed by R0, set bit 0 of the halfword at offset 24 of that structure, and
 * return through the guest link value. They share the context's registers, flags and stack. They
 * charge guest cycle costs to the scheduler's counter and run pending events once it reaches the
 * next event time. FUN_0204395C limits its 16-bit counter. FUN_0204399C passes its 32-bit counter
 * through FUN_02043AF4 and stores the result. The two longer routines can be re-entered at inner
 * labels through pending-resume requests.
 */
#pragma warning disable CS8981, IDE1006

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Adds the low 16 bits of R1 to the halfword at R0+966 and sets bit 0 of the halfword at
        /// R0+24, with no stack frame; R0 is left unchanged and R1 to R3 hold scratch values
        /// afterwards.
        /// </summary>
        public static void FUN_0204393C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0204393Cu);
            // Entry link value with the Thumb bit cleared; a later return target equal to it means
            // a plain return to the caller.
            uint _fn = (ctx.R14 & 0xFFFFFFFEu);
            // Fetch costs for the block are charged first, so the event check below already counts
            // this block's time.
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043920u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043940u, 11, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204393Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204393Cu); }
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02043958u));
            ctx.R2 = 966u;
            // Shifting left and then right by 16 keeps only the low halfword, e.g. 0x0001FFFE
            // becomes 0xFFFE.
            ctx.R1 = (ctx.R1 << 16);
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
            ctx.R1 = (ctx.R1 >> 16);
            uint _add_a = ctx.R3;
            uint _add_b = ctx.R1;
            // The sum can exceed 16 bits, but only its low halfword is stored, e.g. 0xFFF0 + 0x20
            // = 0x10010 stores 0x0010. Only C and V are updated here; N and Z keep their earlier
            // values.
            uint _add_result = (uint)(_add_a + _add_b);
            ctx.C = _add_result < _add_a;
            ctx.V = (int)((_add_a ^ _add_result) & (_add_b ^ _add_result)) < 0;
            ctx.R1 = _add_result;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 24u);
            ctx.R1 = 1u;
            // Clearing bit 0 and then OR-ing 1 back in leaves bit 0 set and the other bits intact,
            // e.g. 0x0004 becomes 0x0005.
            ctx.R2 &= ~ctx.R1;
            ctx.R1 = 1u;
            uint _bic_dest = ctx.R1 | ctx.R2;
            ctx.N = (int)_bic_dest < 0;
            ctx.Z = _bic_dest == 0u;
            ctx.R1 = _bic_dest;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R1);
            uint _target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(_target, (_target & 1u) != 0u));
            // Any other target is taken as an indirect jump. The unsigned subtraction wraps
            // targets below 0x0204393E to huge values, so only targets 0x0204393E to 0x0204395B
            // fall under the 0x1E bound and raise JumpError.
            if ((_target & 0xFFFFFFFEu) != _fn)
            {
                { uint _rel = (_target & 0xFFFFFFFEu) - 0x0204393Eu; if (_rel < 0x1Eu) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204393C", 0x02043954u, _target); }
                // The link value is captured before IndirectJump, and TailJump receives it
                // together with the entry link.
                uint _tw_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tw_lr, _fn);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 and keeps the other bits;
            // 0xFF is passed as the write mask.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
        }
        /// <summary>
        /// Adds the low 16 bits of R1 to the halfword at R0+964 (241 shifted left by 2), then
        /// limits the stored value by the sign of R1. If R1 &gt;= 0, a value above 16383 becomes
        /// 16383; if R1 &lt; 0, a value above 32767 becomes 0. It then sets bit 0 at R0+24 and
        /// returns, saving and restoring R4 on the guest stack.
        /// </summary>
        public static void FUN_0204395C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0204395Cu);
            uint _fn = (ctx.R14 & 0xFFFFFFFEu);
            // A pending resume matching one of the labels enters the body there, skipping the
            // prologue and push, so that code runs on whatever registers and stack the context
            // already holds.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204397Cu)) goto Resume_0204397Cu;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02043982u)) goto Resume_02043982u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02043984u)) goto Resume_02043984u;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043940u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043960u, 9, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204395Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204395Cu); }
            // R4 and the link value are written below SP, lower address first, before SP drops by
            // 8; the pop at the end reads the same two words back.
            uint _ps_r13 = ctx.R13;
            uint _ps_sp = _ps_r13 - 8u;
            NTRModern.ARM9.Memory.Write32(_ps_sp + 0u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_ps_sp + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(_ps_sp, 2, true));
            ctx.R13 = _ps_r13 - 8u;
            ctx.R3 = 241u;
            ctx.R3 = (ctx.R3 << 2);
            ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R3);
            ctx.R2 = (ctx.R1 << 16);
            ctx.R2 = (ctx.R2 >> 16);
            ctx.R2 = (uint)(ctx.R4 + ctx.R2);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R2);
            // Subtracting zero makes V false, so N == V means R1 is non-negative as a signed
            // 32-bit value; Z and C are not touched by this compare.
            uint _cmp_a = ctx.R1;
            uint _cmp_b = 0u;
            uint _cmp_result = (uint)(_cmp_a - _cmp_b);
            ctx.N = (int)_cmp_result < 0;
            ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_result)) < 0;
            // Reloading gives the stored, zero-extended 16-bit sum that both limit checks use.
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R3);
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204397Cu, true));
                goto Resume_0204397Cu;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043960u, 3, true));
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02043994u));
            // Negative addend: an unsigned value above 32767 means the sum went below zero and
            // wrapped. Stored 5 plus -10 gives 0xFFFB (65531), which is replaced by 0; stored 100
            // plus -10 gives 90 and is kept.
            ctx.R1 = 32767u;
            uint _cs_a = ctx.R2;
            uint _cs_b = ctx.R1;
            uint _cs_result = (uint)(_cs_a - _cs_b);
            ctx.Z = _cs_result == 0u;
            ctx.C = _cs_a >= _cs_b;
            ctx.V = (int)((_cs_a ^ _cs_b) & (_cs_a ^ _cs_result)) < 0;
            // Carry clear or zero means R2 <= 32767, so the store is skipped and the sum stays.
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02043984u, true));
                goto Resume_02043984u;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043960u, 2, true));
            ctx.R1 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02043982u, true));
            goto Resume_02043982u;
        Resume_0204397Cu:
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043960u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043980u, 1, true));
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02043998u));
            // Non-negative addend: 16000 plus 1000 gives 17000, which is above 16383, so 16383 is
            // written back.
            ctx.R1 = 16383u;
            uint _cs2_a = ctx.R2;
            uint _cs2_b = ctx.R1;
            uint _cs2_result = (uint)(_cs2_a - _cs2_b);
            ctx.Z = _cs2_result == 0u;
            ctx.C = _cs2_a >= _cs2_b;
            ctx.V = (int)((_cs2_a ^ _cs2_b) & (_cs2_a ^ _cs2_result)) < 0;
            if (!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02043984u, true));
                goto Resume_02043984u;
            }
        Resume_02043982u:
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043980u, 1, true));
            // Writes the limit held in R1, either 0 or 16383 depending on the path taken.
            NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R1);
        // The do/while(false) lets a return to the entry link break out to the CPSR update.
        Resume_02043984u:
            do
            {
                // Charges one extra cycle plus fetch costs for the seven instructions of the tail.
                NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043980u, 7, true));
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 24u);
                ctx.R1 = 1u;
                ctx.R2 &= ~ctx.R1;
                ctx.R1 = 1u;
                uint _bic_dest2 = ctx.R1 | ctx.R2;
                ctx.N = (int)_bic_dest2 < 0;
                ctx.Z = _bic_dest2 == 0u;
                ctx.R1 = _bic_dest2;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 24u, (ushort)ctx.R1);
                uint _pl_r13 = ctx.R13;
                uint _pl_sp = _pl_r13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_pl_sp + 0u);
                uint _tw_target = NTRModern.ARM9.Memory.Read32(_pl_sp + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(_pl_sp, 2, false));
                ctx.R13 = _pl_r13 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(_tw_target, (_tw_target & 1u) != 0u));
                if ((_tw_target & 0xFFFFFFFEu) == _fn)
                {
                    break;
                }
                // A popped target equal to one of this routine's labels continues there instead of
                // leaving. Other targets from 0x0204395E to 0x0204399B raise JumpError, and
                // anything else goes out through IndirectJump and TailJump.
                switch (_tw_target & 0xFFFFFFFEu)
                {
                    case 0x0204397Cu: goto Resume_0204397Cu;
                    case 0x02043982u: goto Resume_02043982u;
                    case 0x02043984u: goto Resume_02043984u;
                }
                { uint _rel = (_tw_target & 0xFFFFFFFEu) - 0x0204395Eu; if (_rel < 0x3Eu) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204395C", 0x02043990u, _tw_target); }
                uint _tw_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tw_target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tw_lr, _fn);
            } while (false);
            // The Thumb bit is taken from R14 here, not from the popped target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5)), 0xFF);
        }
        /// <summary>
        /// Adds R1 to the 32-bit word at R0+972 (243 shifted left by 2), then calls FUN_02043AF4
        /// with R0 pointing at that word. R1 and R2 hold one of two constant pairs, chosen by
        /// whether the byte at R0+28 equals 14. The call's R0 is stored into the word, bit 0 of the
        /// halfword at offset 24 is set, and R3 to R5 are restored.
        /// </summary>
        public static void FUN_0204399C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0204399Cu);
            uint _fn = (ctx.R14 & 0xFFFFFFFEu);
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020439B8u)) goto Resume_020439B8u;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020439BEu)) goto Resume_020439BEu;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020439C2u)) goto Resume_020439C2u;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02043980u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020439A0u, 8, true));
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204399Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204399Cu); }
            // The 16-byte frame saves R4 and R5, which keep the structure base and offset across
            // the call.
            uint _ps_r13 = ctx.R13;
            uint _ps_sp = _ps_r13 - 16u;
            NTRModern.ARM9.Memory.Write32(_ps_sp + 0u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(_ps_sp + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_ps_sp + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_ps_sp + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(_ps_sp, 4, true));
            ctx.R13 = _ps_r13 - 16u;
            ctx.R5 = 243u;
            ctx.R4 = ctx.R0;
            ctx.R5 = (ctx.R5 << 2);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R5);
            // The whole 32-bit word is updated with no truncation or limit; overflow wraps as uint
            // arithmetic.
            ctx.R0 = (uint)(ctx.R0 + ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 28u);
            // Only Z is set by the compare with 14; any other byte takes the second constant pair
            // at Resume_020439B8.
            uint _cmp_result = (uint)(ctx.R0 - 14u);
            ctx.Z = _cmp_result == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020439B8u, true));
                goto Resume_020439B8u;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020439A0u, 4, true));
            // R0 becomes the address of the counter word (base plus 972), the call's first
            // argument; the other path computes the same address.
            uint _add_a = ctx.R4;
            uint _add_b = ctx.R5;
            uint _add_result = (uint)(_add_a + _add_b);
            ctx.N = (int)_add_result < 0;
            ctx.Z = _add_result == 0u;
            ctx.C = _add_result < _add_a;
            ctx.V = (int)((_add_a ^ _add_result) & (_add_b ^ _add_result)) < 0;
            ctx.R0 = _add_result;
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020439D4u));
            ctx.R1 = 34590268u;
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020439D8u));
            ctx.R2 = 34590264u;
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020439BEu, true));
            goto Resume_020439BEu;
        Resume_020439B8u:
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020439A0u, 3, true));
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020439DCu));
            ctx.R1 = 34590204u;
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020439E0u));
            ctx.R2 = 34590200u;
            uint _add2_a = ctx.R4;
            uint _add2_b = ctx.R5;
            uint _add2_result = (uint)(_add2_a + _add2_b);
            ctx.N = (int)_add2_result < 0;
            ctx.Z = _add2_result == 0u;
            ctx.C = _add2_result < _add2_a;
            ctx.V = (int)((_add2_a ^ _add2_result) & (_add2_b ^ _add2_result)) < 0;
            ctx.R0 = _add2_result;
        Resume_020439BEu:
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020439A0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020439C0u, 1, true));
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02043AF4u, true));
            // The return address is the resume point 0x020439C2 with bit 0 set to mark Thumb
            // state.
            ctx.R14 = 0x020439C3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020439C2u);
            Funcs.FUN_02043AF4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and does not resume at 0x020439C2, the routine returns
            // at once without storing R0 or popping its frame.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020439C2u)) return;
        Resume_020439C2u:
            NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020439C0u, 8, true));
            // Replaces the sum written before the call with the callee's R0.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 24u);
            ctx.R0 = 1u;
            ctx.R1 &= ~ctx.R0;
            ctx.R0 = 1u;
            uint _bic_dest = ctx.R0 | ctx.R1;
            ctx.N = (int)_bic_dest < 0;
            ctx.Z = _bic_dest == 0u;
            ctx.R0 = _bic_dest;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 24u, (ushort)ctx.R0);
            // Restores R3, R4 and R5, takes the return target from the fourth word and raises SP
            // by 16.
            uint _pl_r13 = ctx.R13;
            uint _pl_sp = _pl_r13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_pl_sp + 0u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_pl_sp + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_pl_sp + 8u);
            uint _tw_target = NTRModern.ARM9.Memory.Read32(_pl_sp + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(_pl_sp, 4, false));
            ctx.R13 = _pl_r13 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(_tw_target, (_tw_target & 1u) != 0u));
            // Only the two labels before the call are accepted as in-body targets; others from
            // 0x0204399E to 0x020439E3 raise JumpError.
            if ((_tw_target & 0xFFFFFFFEu) != _fn)
            {
                switch (_tw_target & 0xFFFFFFFEu)
                {
                    case 0x020439B8u: goto Resume_020439B8u;
                    case 0x020439BEu: goto Resume_020439BEu;
                }
                { uint _rel = (_tw_target & 0xFFFFFFFEu) - 0x0204399Eu; if (_rel < 0x46u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204399C", 0x020439D0u, _tw_target); }
                uint _tw_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tw_target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tw_lr, _fn);
            }
            // Here the Thumb bit comes from the popped return target rather than from R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((_tw_target & 1u) << 5)), 0xFF);
        }
    }
}
