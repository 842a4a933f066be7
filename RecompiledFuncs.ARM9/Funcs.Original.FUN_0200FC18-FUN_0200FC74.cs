/*
 * Models three ARM Thumb routines as C# methods over a shared RecompContext register file, and
 * charges cycles to Scheduler.Cycles for each fetch, jump and stack access. FUN_0200FC18 picks a
 * mode from R2 and works on a two-word record at R0: word 0 is a byte read pointer and word 1 is
 * an end flag. Mode 0 reads a byte and advances, mode 1 steps back or clears the flag, mode 2
 * returns the flag, and other modes return 0. FUN_0200FC5C saves R3 and LR on the stack, then
 * calls a function pointer loaded from a fixed word, or FUN_0200FC74 (which only returns) when
 * that word is 0, and then pops. Each exit compares its branch target with the caller's return
 * address captured at entry; on a mismatch, the target is sent to an internal label, to JumpError
 * if it lies inside the routine, or to IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        #region Originals
        public static partial class Original
        {
            /// <summary>
            /// R0 must point at the two-word record. Worked trace for mode 0: with [R0]=p and byte
            /// 0x41 at p, [R0] becomes p+1 and R0=0x41. With a zero byte at p, [R0+4] becomes 1 and
            /// R0=0xFFFFFFFF.
            /// </summary>
            public static void FUN_0200FC18(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200FC18);
                // Bit 0 only marks Thumb state, so it is cleared here; each BX below compares its
                // target against this value to tell a normal return from a jump elsewhere.
                uint _entry_return = ctx.R14 & ~1u;
                // When a resume is pending, control re-enters at one of these addresses instead of
                // the top; each address matches one label below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200FC26))
                        goto L0;
                    if (Recomp.TakePendingResume(0x0200FC36))
                        goto L1;
                    if (Recomp.TakePendingResume(0x0200FC3E))
                        goto L2;
                    if (Recomp.TakePendingResume(0x0200FC4C))
                        goto L3;
                    if (Recomp.TakePendingResume(0x0200FC50))
                        goto L4;
                    if (Recomp.TakePendingResume(0x0200FC54))
                        goto L5;
                    if (Recomp.TakePendingResume(0x0200FC58))
                        goto L6;
                }
                // Cycles are charged before the event check, so an event already due is handled
                // before any register changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC00, 2, true);
                Recomp.NoteBlock(ctx, 0x0200FC18);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200FC18);
                // R2 == 0 selects mode 0, the read path.
                ctx.Z = ctx.R2 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC26, true);
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC00, 2, true);
                // Tests R2 - 1 without writing R2 back, so R2 == 1 selects the step-back path.
                var _ip_216_Result = ctx.R2 - 1u; ctx.Z = _ip_216_Result == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC3E, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC20, 2, true);
                // Full compare of R2 with 2; for example R2=5 gives 3, so N=0, Z=0, C=1, V=0 and
                // control falls to L6. Only Z is tested.
                var _ip_220_Rd = ctx.R2; var _ip_220_Rm = 2u; var _ip_220_Result = _ip_220_Rd - _ip_220_Rm; ctx.N = (int)_ip_220_Result < 0; ctx.Z = _ip_220_Result == 0; ctx.C = _ip_220_Rd >= _ip_220_Rm; ctx.V = (int)((_ip_220_Rd ^ _ip_220_Rm) & (_ip_220_Rd ^ _ip_220_Result)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC54, true);
                    goto L5;
                }
                // Any other R2, including 0xFFFFFFFF (neither 0, 1 nor 2), ends in L6, which
                // returns 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC20, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC58, true);
                goto L6;
            L0:
                /* _ip_238 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC20, 4, true);
                // Reads word 0 as the current pointer and loads the byte it points at; the pointer
                // is not advanced yet.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R2 = Memory.Read8(ctx.R1);
                ctx.Z = ctx.R2 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC36, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC20, 4, true);
                // At a zero byte the pointer stays where it is and the end flag at R0+4 is set to
                // 1.
                ctx.R1 = 0x1;
                Memory.Write32(ctx.R0 + 0x4, ctx.R1);
                // R0 becomes 1 - 2 = 0xFFFFFFFF, with N=1, Z=0, C=0 (1 < 2 unsigned) and V=0.
                var _ip_264_Rd = ctx.R1; var _ip_264_Rm = 2u; var _ip_264_Result = _ip_264_Rd - _ip_264_Rm; ctx.N = (int)_ip_264_Result < 0; ctx.Z = _ip_264_Result == 0; ctx.C = _ip_264_Rd >= _ip_264_Rm; ctx.V = (int)((_ip_264_Rd ^ _ip_264_Rm) & (_ip_264_Rd ^ _ip_264_Result)) < 0;
                ctx.R0 = _ip_264_Result;
                // BX LR: a target equal to the entry return address falls through to the CPSR
                // update and returns to the C# caller.
                uint _bx_266_Target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bx_266_Target, (_bx_266_Target & 1) != 0);
                if ((_bx_266_Target & ~1u) != _entry_return)
                {
                    uint _bx_266_Resume = ctx.R14;
                    // A target that lands on one of this routine's labels continues here in the
                    // same call.
                    switch (_bx_266_Target & ~1u)
                    {
                        case 0x0200FC26: goto L0;
                        case 0x0200FC36: goto L1;
                        case 0x0200FC3E: goto L2;
                        case 0x0200FC4C: goto L3;
                        case 0x0200FC50: goto L4;
                        case 0x0200FC54: goto L5;
                        case 0x0200FC58: goto L6;
                    }
                    // Targets from 0x0200FC1A through 0x0200FC5B that are not labels lie inside
                    // the routine, so they raise JumpError; for example 0x0200FC20 - 0x0200FC1A =
                    // 6, which is below 0x42.
                    if (((_bx_266_Target & ~1u) - 0x0200FC1Au) < 0x42u) throw Recomp.JumpError("FUN_0200FC18", 0x0200FC34u, _bx_266_Target);
                    // Targets outside the routine run through IndirectJump, and TailJump is then
                    // given the saved R14 and the entry return address.
                    Recomp.IndirectJump(ctx, _bx_266_Target);
                    Recomp.TailJump(ctx, _bx_266_Resume, _entry_return);
                }
                // Clears CPSR bit 5, the Thumb state bit, then sets it from bit 0 of R14, as BX
                // does; R14=0x02001235 would set it.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
            L1:
                /* _ip_288 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC20, 4, true);
                // For a nonzero byte, the pointer advances by one and is stored back to word 0, so
                // the next mode-0 call reads the following byte.
                ctx.R1 += 0x1;
                Memory.Write32(ctx.R0, ctx.R1);
                // Returns the byte in R0. Adding 0 leaves C and V clear, and N stays 0 because a
                // byte is at most 0xFF.
                var _ip_306_Rd = ctx.R2; var _ip_306_Rm = 0x0u; var _ip_306_Result = _ip_306_Rd + _ip_306_Rm; ctx.N = (int)_ip_306_Result < 0; ctx.Z = _ip_306_Result == 0; ctx.C = _ip_306_Result < _ip_306_Rd; ctx.V = (int)((_ip_306_Rd ^ _ip_306_Result) & (_ip_306_Rm ^ _ip_306_Result)) < 0;
                ctx.R0 = _ip_306_Result;
                uint _bx_316_Target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bx_316_Target, (_bx_316_Target & 1) != 0);
                if ((_bx_316_Target & ~1u) != _entry_return)
                {
                    uint _bx_316_Resume = ctx.R14;
                    switch (_bx_316_Target & ~1u)
                    {
                        case 0x0200FC26: goto L0;
                        case 0x0200FC36: goto L1;
                        case 0x0200FC3E: goto L2;
                        case 0x0200FC4C: goto L3;
                        case 0x0200FC50: goto L4;
                        case 0x0200FC54: goto L5;
                        case 0x0200FC58: goto L6;
                    }
                    if (((_bx_316_Target & ~1u) - 0x0200FC1Au) < 0x42u) throw Recomp.JumpError("FUN_0200FC18", 0x0200FC3Cu, _bx_316_Target);
                    Recomp.IndirectJump(ctx, _bx_316_Target);
                    Recomp.TailJump(ctx, _bx_316_Resume, _entry_return);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
            L2:
                /* _ip_334 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC20, 1, true) + CPUTiming.FetchCycles(0x0200FC40, 2, true);
                // Mode 1 reads the end flag. A set flag is cleared at L3 and the pointer is left
                // alone; a clear flag moves the pointer back one byte.
                ctx.R2 = Loads.Word(ctx.R0 + 0x4);
                ctx.Z = ctx.R2 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC4C, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC40, 4, true);
                // Undoes one mode-0 advance; a pointer of 0x1000 becomes 0x0FFF.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 -= 0x1;
                Memory.Write32(ctx.R0, ctx.R2);
                // Skips L3 so that the flag, already zero, is not written again.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC50, true);
                goto L4;
            L3:
                /* _ip_360 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC40, 2, true);
                // The pointer was not advanced past the zero byte, so after this clear the next
                // mode-0 call reads that zero byte again and sets the flag again.
                ctx.R2 = 0x0;
                Memory.Write32(ctx.R0 + 0x4, ctx.R2);
            L4:
                /* _ip_366 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC40, 2, true);
                // Both mode-1 paths return the caller's R1 unchanged in R0; adding 0 leaves C and
                // V clear.
                var _ip_370_Rd = ctx.R1; var _ip_370_Rm = 0x0u + 0u; var _ip_370_Result = _ip_370_Rd + _ip_370_Rm; ctx.N = (int)_ip_370_Result < 0; ctx.Z = _ip_370_Result == 0; ctx.C = _ip_370_Result < _ip_370_Rd; ctx.V = (int)((_ip_370_Rd ^ _ip_370_Result) & (_ip_370_Rm ^ _ip_370_Result)) < 0;
                ctx.R0 = _ip_370_Result;
                uint _bx_382_Target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bx_382_Target, (_bx_382_Target & 1) != 0);
                if ((_bx_382_Target & ~1u) != _entry_return)
                {
                    uint _bx_382_Resume = ctx.R14;
                    switch (_bx_382_Target & ~1u)
                    {
                        case 0x0200FC26: goto L0;
                        case 0x0200FC36: goto L1;
                        case 0x0200FC3E: goto L2;
                        case 0x0200FC4C: goto L3;
                        case 0x0200FC50: goto L4;
                        case 0x0200FC54: goto L5;
                        case 0x0200FC58: goto L6;
                    }
                    if (((_bx_382_Target & ~1u) - 0x0200FC1Au) < 0x42u) throw Recomp.JumpError("FUN_0200FC18", 0x0200FC52u, _bx_382_Target);
                    Recomp.IndirectJump(ctx, _bx_382_Target);
                    Recomp.TailJump(ctx, _bx_382_Resume, _entry_return);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
            L5:
                /* _ip_382 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC40, 2, true);
                // Mode 2 returns the flag word as stored: 1 after a read hit a zero byte, and 0
                // after mode 1 cleared it.
                ctx.R0 = Loads.Word(ctx.R0 + 0x4);
                uint _bx_762_Target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bx_762_Target, (_bx_762_Target & 1) != 0);
                if ((_bx_762_Target & ~1u) != _entry_return)
                {
                    uint _bx_762_Resume = ctx.R14;
                    switch (_bx_762_Target & ~1u)
                    {
                        case 0x0200FC26: goto L0;
                        case 0x0200FC36: goto L1;
                        case 0x0200FC3E: goto L2;
                        case 0x0200FC4C: goto L3;
                        case 0x0200FC50: goto L4;
                        case 0x0200FC54: goto L5;
                        case 0x0200FC58: goto L6;
                    }
                    if (((_bx_762_Target & ~1u) - 0x0200FC1Au) < 0x42u) throw Recomp.JumpError("FUN_0200FC18", 0x0200FC56u, _bx_762_Target);
                    Recomp.IndirectJump(ctx, _bx_762_Target);
                    Recomp.TailJump(ctx, _bx_762_Resume, _entry_return);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
            L6:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC40, 2, true);
                    // An unknown mode returns 0 with N clear and Z set; C and V are left as they
                    // were.
                    var _ip_838_Rd = 0x0u;
                    ctx.N = (int)_ip_838_Rd < 0;
                    ctx.Z = _ip_838_Rd == 0;
                    ctx.R0 = _ip_838_Rd;
                    uint _bx_848_Target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_bx_848_Target, (_bx_848_Target & 1) != 0);
                    // The do/while(false) lets a normal return break straight to the CPSR update.
                    if ((_bx_848_Target & ~1u) == _entry_return) break;
                    uint _bx_848_Resume = ctx.R14;
                    switch (_bx_848_Target & ~1u)
                    {
                        case 0x0200FC26: goto L0;
                        case 0x0200FC36: goto L1;
                        case 0x0200FC3E: goto L2;
                        case 0x0200FC4C: goto L3;
                        case 0x0200FC50: goto L4;
                        case 0x0200FC54: goto L5;
                        case 0x0200FC58: goto L6;
                    }
                    if (((_bx_848_Target & ~1u) - 0x0200FC1Au) < 0x42u) throw Recomp.JumpError("FUN_0200FC18", 0x0200FC5Au, _bx_848_Target);
                    Recomp.IndirectJump(ctx, _bx_848_Target);
                    Recomp.TailJump(ctx, _bx_848_Resume, _entry_return);
                    // The break after TailJump also leads to the CPSR update.
                    break;
                } while (false);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Keeps R3 and the return address in an 8-byte stack frame across one call. The
            /// callee's other register results, such as R0, pass back to the caller.
            /// </summary>
            public static void FUN_0200FC5C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200FC5C);
                uint _entry_return = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200FC68))
                        goto L0;
                    if (Recomp.TakePendingResume(0x0200FC6A))
                        goto L1;
                    if (Recomp.TakePendingResume(0x0200FC6E))
                        goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC40, 2, true) + CPUTiming.FetchCycles(0x0200FC60, 3, true);
                Recomp.NoteBlock(ctx, 0x0200FC5C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200FC5C);
                // Push {R3, LR}: R3 goes to the lower address and LR above it, then SP drops by 8;
                // with SP=0x1000, R3 goes to 0x0FF8 and LR to 0x0FFC.
                Memory.Write32(ctx.R13 - 0x8, ctx.R3);
                Memory.Write32(ctx.R13 - 0x8 + 0x4, ctx.R14);
                // Subtracts the saving for two consecutive word writes from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, true);
                ctx.R13 -= 0x8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FC70);
                // The pointer word at this fixed address is read again on every call.
                ctx.R3 = 0x2117720;
                ctx.R3 = Loads.Word(ctx.R3);
                // Comparing with 0 always sets C (any value is >= 0) and clears V (the XOR term is
                // 0), so only Z chooses the path.
                var _ip_140_Rd = ctx.R3; var _ip_140_Rm = 0x0u; var _ip_140_Result = _ip_140_Rd - _ip_140_Rm; ctx.N = (int)_ip_140_Result < 0; ctx.Z = _ip_140_Result == 0; ctx.C = _ip_140_Rd >= _ip_140_Rm; ctx.V = (int)((_ip_140_Rd ^ _ip_140_Rm) & (_ip_140_Rd ^ _ip_140_Result)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC6A, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC60, 1, true);
                uint _bx_162_Target = ctx.R3;
                // R14 gets 0x0200FC68 with bit 0 set, so the callee returns in Thumb state to L0.
                ctx.R14 = 0x200FC68u + 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bx_162_Target, (_bx_162_Target & 1) != 0);
                ctx.R14 = 0x200FC68u + 1;
                // LookupFunc maps the loaded address to a method, which runs on the same context.
                Recomp.LookupFunc(_bx_162_Target)(ctx);
                // If the callee is unwinding and this routine cannot take over at 0x0200FC68, it
                // returns without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FC68u))
                    return;
                L0:
                /* _ip_176 */
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0200FC60, 1, true);
                // Pop {R3, PC}: restores R3 and takes the saved LR as the branch target, then SP
                // rises by 8 to undo the push.
                ctx.R3 = Memory.Read32(ctx.R13 + 0);
                uint _pop_176_Target = Memory.Read32(ctx.R13 + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 2, false);
                ctx.R13 += 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_176_Target, (_pop_176_Target & 1) != 0);
                // A target other than the entry return address is checked against this routine's
                // labels first.
                if ((_pop_176_Target & ~1u) != _entry_return)
                {
                    switch (_pop_176_Target & ~1u)
                    {
                        case 0x0200FC68: goto L0;
                        case 0x0200FC6A: goto L1;
                    }
                    // 0x0200FC5E through 0x0200FC73 spans this routine, so a non-label target in
                    // that range raises JumpError.
                    if (((_pop_176_Target & ~1u) - 0x0200FC5Eu) < 0x16u) throw Recomp.JumpError("FUN_0200FC5C", 0x0200FC68u, _pop_176_Target);
                    uint _pop_176_Resume = ctx.R14;
                    Recomp.IndirectJump(ctx, _pop_176_Target);
                    Recomp.TailJump(ctx, _pop_176_Resume, _entry_return);
                }
                // The Thumb bit comes from bit 0 of the popped target, not R14, because the return
                // address came off the stack.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_176_Target & 1u) << 5, 255);
                return;
            L1:
                /* _ip_192 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC60, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FC74, true);
                ctx.R14 = 0x200FC6Eu + 1;
                // The direct call is bracketed by PushActiveCall and PopActiveCall with the return
                // address 0x0200FC6E.
                Recomp.PushActiveCall(0x0200FC6Eu);
                Funcs.FUN_0200FC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FC6Eu))
                    return;
                L2:
                /* _ip_206 */
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0200FC60, 1, true);
                // Same pop as at L0, reached after FUN_0200FC74 returns or by resuming at
                // 0x0200FC6E.
                ctx.R3 = Memory.Read32(ctx.R13 + 0);
                uint _pop_206_Target = Memory.Read32(ctx.R13 + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 2, false);
                ctx.R13 += 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_206_Target, (_pop_206_Target & 1) != 0);
                if ((_pop_206_Target & ~1u) != _entry_return)
                {
                    switch (_pop_206_Target & ~1u)
                    {
                        case 0x0200FC68: goto L0;
                        case 0x0200FC6A: goto L1;
                    }
                    // Uses the same range test as the first pop, but reports 0x0200FC6E as the
                    // failing site.
                    if (((_pop_206_Target & ~1u) - 0x0200FC5Eu) < 0x16u) throw Recomp.JumpError("FUN_0200FC5C", 0x0200FC6Eu, _pop_206_Target);
                    uint _pop_206_Resume = ctx.R14;
                    Recomp.IndirectJump(ctx, _pop_206_Target);
                    Recomp.TailJump(ctx, _pop_206_Resume, _entry_return);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pop_206_Target & 1u) << 5, 255);
            }
            /// <summary>
            /// Only returns: it charges one fetch, lets due events run, then branches to R14.
            /// </summary>
            public static void FUN_0200FC74(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200FC74);
                uint _entry_return = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC60, 1, true);
                Recomp.NoteBlock(ctx, 0x0200FC74);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200FC74);
                uint _bx_14_Target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bx_14_Target, (_bx_14_Target & 1) != 0);
                // There are no internal labels here, so any target other than the entry return
                // address goes straight to IndirectJump.
                if ((_bx_14_Target & ~1u) != _entry_return)
                {
                    uint _bx_14_Resume = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_14_Target);
                    Recomp.TailJump(ctx, _bx_14_Resume, _entry_return);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
        }
        #endregion
    }
}
