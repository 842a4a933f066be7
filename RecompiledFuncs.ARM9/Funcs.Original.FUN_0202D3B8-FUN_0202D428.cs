/*
 * Three guest routines share a counter word at 34808724 and a table of 32-byte entries that starts
 * at 34808728, directly after it. FUN_0202D3B8 increments the counter and calls FUN_0200FD34 on
 * the new and previous entries. When its incoming R0 is nonzero it then calls FUN_0202D358, and it
 * calls FUN_02006EBC unless byte 1 of the chosen entry equals 58. FUN_0202D400 decrements the
 * counter and makes the same byte test, while FUN_0202D428 runs a fixed call chain and resets the
 * counter to zero. All three mirror the guest stack frame in Memory, charge Scheduler.Cycles, and
 * use the same resume and return-dispatch scheme.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Guest function: 0x0202D3B8
        /// </summary>
        public static void FUN_0202D3B8(RecompContext ctx) {
            NoteEntry(33739704U);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell a normal return from a redirected one.
            uint target = ctx.R14 & ~1u;
            // When a resume is pending for one of this function's call sites, control jumps
            // straight to the label after that call, skipping the cycle charge and the stack push.
            if (HasPendingResume) {
                if (TakePendingResume(33739732U)) goto L_0202D3D4;
                if (TakePendingResume(33739744U)) goto L_0202D3E0;
                if (TakePendingResume(33739746U)) goto L_0202D3E2;
                if (TakePendingResume(33739752U)) goto L_0202D3E8;
                if (TakePendingResume(33739764U)) goto L_0202D3F4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33739680U, 4, true) + CPUTiming.FetchCycles(33739712U, 10, true);
            NoteBlock(ctx, 33739704U);
            // Pending scheduler events are serviced before the body runs, once the accumulated
            // cycle count has reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33739704U);
            uint sp0 = ctx.R13;
            // Pushes R4, R5, R6 and LR as one descending frame, lowest address first. R13 is
            // lowered only after the four writes, and the sequential-access saving is taken back
            // off the cycle count.
            uint push_addr = sp0 - 16;
            Memory.Write32(push_addr, ctx.R4);
            Memory.Write32(push_addr + 4, ctx.R5);
            Memory.Write32(push_addr + 8, ctx.R6);
            Memory.Write32(push_addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 4, true);
            ctx.R13 = sp0 - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33739768U);
            // Example: with a stored counter of 2, the counter becomes 3, R0 = 34808728 + 96 (new
            // entry) and R1 = 34808728 + 64 (previous entry).
            ctx.R6 = 34808724U;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33739772U);
            ctx.R4 = 34808728U;
            ctx.R1 = ctx.R0 + 1U;
            ctx.R0 = ctx.R1 << 5;
            Memory.Write32(ctx.R6, ctx.R1);
            ctx.R1 = ctx.R1 - 1U;
            ctx.R1 = ctx.R1 << 5;
            ctx.R0 = ctx.R4 + ctx.R0;
            // Flag-setting add that forms the previous entry's address in R1; N, Z, C and V follow
            // the ARM ADDS rules.
            uint _A = ctx.R4;
            uint _B = ctx.R1;
            uint _R = _A + _B;
            ctx.N = (int)_R < 0;
            ctx.Z = _R == 0u;
            ctx.C = _R < _A;
            ctx.V = (int)((_A ^ _R) & (_B ^ _R)) < 0;
            ctx.R1 = _R;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252U, true);
            // The return site with bit 0 set marks a Thumb-state return for the callee;
            // PushActiveCall and PopActiveCall bracket the call with the same site address.
            ctx.R14 = 33739733U;
            PushActiveCall(33739732U);
            Funcs.FUN_0200FD34(ctx);
            PopActiveCall();
            // While unwinding, the function returns immediately unless TryResumeAt accepts this
            // site, so the saved registers stay on the guest stack.
            if (IsUnwinding && !TryResumeAt(33739732U)) return;
        L_0202D3D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739712U, 2, true);
            uint _B70 = ctx.R5;
            // R5 still holds the original R0. If it is zero, FUN_0202D358 is skipped and the entry
            // pointer is recomputed from the counter.
            ctx.Z = _B70 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33739746U, true);
                goto L_0202D3E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33739712U, 4, true);
            ctx.R0 = ctx.R6;
            uint _F = ctx.R5;
            uint _G = 0u;
            // Adding zero only sets the flags from R5, as a flag-setting move would; R1 receives
            // the original R0 and R0 the counter's address.
            uint _R1 = _F + _G;
            ctx.N = (int)_R1 < 0;
            ctx.Z = _R1 == 0u;
            ctx.C = _R1 < _F;
            ctx.V = (int)((_F ^ _R1) & (_G ^ _R1)) < 0;
            ctx.R1 = _R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33739608U, true);
            ctx.R14 = 33739745U;
            PushActiveCall(33739744U);
            Funcs.FUN_0202D358(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739744U)) return;
        L_0202D3E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739744U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33739752U, true);
            goto L_0202D3E8;
        L_0202D3E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739744U, 3, true);
            // Rebuilds base + counter * 32 from the stored counter; a counter of 3 gives 34808728
            // + 96.
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R0 << 5;
            ctx.R0 = ctx.R4 + ctx.R0;
        L_0202D3E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739744U, 4, true);
            ctx.R1 = 1u;
            // Reads byte 1 of the entry sign-extended and compares it with 58 by subtraction; only
            // Z decides the branch, though all four flags are updated.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            uint _N = ctx.R1;
            uint _O = 58u;
            uint _P = _N - _O;
            ctx.N = (int)_P < 0;
            ctx.Z = _P == 0u;
            ctx.C = _N >= _O;
            ctx.V = (int)((_N ^ _O) & (_N ^ _P)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33739764U, true);
                goto L_0202D3F4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33739744U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33582780U, true);
            ctx.R14 = 33739765U;
            PushActiveCall(33739764U);
            Funcs.FUN_02006EBC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739764U)) return;
        L_0202D3F4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33739744U, 1, true);
            uint _Q = ctx.R13;
            uint popAddr = _Q;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4U);
            ctx.R6 = Memory.Read32(popAddr + 8U);
            uint _R2 = Memory.Read32(popAddr + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = _Q + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_R2, (_R2 & 1u) != 0u);
            // A popped address other than the caller's is either an internal label, reached by
            // goto, or an external address handed to IndirectJump and then TailJump.
            if ((_R2 & ~1u) != target) {
                switch (_R2 & ~1u) {
                    case 33739746U: goto L_0202D3E2;
                    case 33739752U: goto L_0202D3E8;
                    case 33739764U: goto L_0202D3F4;
                    default:
                        // Unsigned range test: any address from 33739706 up to 33739775, inside
                        // this body but not a known label, raises JumpError. Addresses below the
                        // start wrap to large values and fail the test.
                        if ((_R2 & ~1u) - 33739706U < 70U) throw JumpError("FUN_0202D3B8", 33739764U, _R2);
                        uint _R3 = ctx.R14;
                        IndirectJump(ctx, _R2);
                        TailJump(ctx, _R3, target);
                        break;
                }
            }
            // This copies bit 0 of the return address into the CPSR Thumb bit (0x20) so the state
            // matches the interworking return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_R2 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Guest function: 0x0202D400
        /// </summary>
        public static void FUN_0202D400(RecompContext ctx) {
            NoteEntry(33739776U);
            uint target = ctx.R14 & ~1u;
            // A pending resume at 33739804 skips everything up to the epilogue loop.
            if (!HasPendingResume || !TakePendingResume(33739804U)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33739776U, 12, true);
                NoteBlock(ctx, 33739776U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33739776U);
                uint sp0 = ctx.R13;
                uint push_addr = sp0 - 8;
                Memory.Write32(push_addr, ctx.R3);
                Memory.Write32(push_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 2, true);
                ctx.R13 = sp0 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33739808U);
                // Decrements the counter and selects the entry at the new value. A counter of 3
                // stores 2 and gives R0 = 34808728 + 64; a counter of 0 wraps to 0xFFFFFFFF, and
                // R0 becomes 34808696, 32 bytes below the table.
                ctx.R0 = 34808724U;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R1 - 1U;
                Memory.Write32(ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33739812U);
                ctx.R1 = 34808728U;
                ctx.R0 = ctx.R2 << 5;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = 1u;
                // Uses the same signed byte-1 test against 58 as FUN_0202D3B8; FUN_02006EBC is
                // called only when the byte differs.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                uint _E = ctx.R1;
                uint _F = 58u;
                uint _G = _E - _F;
                ctx.N = (int)_G < 0;
                ctx.Z = _G == 0u;
                ctx.C = _E >= _F;
                ctx.V = (int)((_E ^ _F) & (_E ^ _G)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33739804U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33739776U, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33582780U, true);
                    ctx.R14 = 33739805U;
                    PushActiveCall(33739804U);
                    Funcs.FUN_02006EBC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33739804U)) return;
                }
            }
            uint _D;
            // The loop lets a popped address equal to 33739804, the pop's own site, run the pop
            // again on the next frame instead of leaving the function.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33739776U, 1, true);
                uint _C = ctx.R13;
                uint popAddr = _C;
                ctx.R3 = Memory.Read32(popAddr);
                _D = Memory.Read32(popAddr + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                ctx.R13 = _C + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(_D, (_D & 1u) != 0u);
                if ((_D & ~1u) != target) {
                    if ((_D & ~1u) == 33739804U) continue;
                    // Unknown addresses from 33739778 to 33739815, inside this body, raise
                    // JumpError; all others are treated as external jumps.
                    if ((_D & ~1u) - 33739778U < 38U) throw JumpError("FUN_0202D400", 33739804U, _D);
                    uint _H = ctx.R14;
                    IndirectJump(ctx, _D);
                    TailJump(ctx, _H, target);
                }
                break;
            }
            // Bit 0 of the popped address sets the CPSR Thumb bit, as the other two routines do.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_D & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Guest function: 0x0202D428
        /// </summary>
        public static void FUN_0202D428(RecompContext ctx) {
            NoteEntry(33739816U);
            uint target = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(33739826U)) goto L_0202D432;
                if (TakePendingResume(33739834U)) goto L_0202D43A;
                if (TakePendingResume(33739844U)) goto L_0202D444;
                if (TakePendingResume(33739854U)) goto L_0202D44E;
                if (TakePendingResume(33739860U)) goto L_0202D454;
                if (TakePendingResume(33739876U)) goto L_0202D464;
                if (TakePendingResume(33739880U)) goto L_0202D468;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33739808U, 5, true);
            NoteBlock(ctx, 33739816U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33739816U);
            uint sp0 = ctx.R13;
            uint push_addr = sp0 - 16;
            Memory.Write32(push_addr, ctx.R4);
            Memory.Write32(push_addr + 4, ctx.R5);
            Memory.Write32(push_addr + 8, ctx.R6);
            Memory.Write32(push_addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 4, true);
            ctx.R13 = sp0 - 16;
            ctx.R0 = 1u;
            // Shifting left by 18 puts bit 14 of R0 into C as the last bit shifted out. With R0 =
            // 1, this yields R0 = 262144 with C clear.
            uint _A = ctx.R0 << 18;
            ctx.N = (int)_A < 0;
            ctx.Z = _A == 0u;
            ctx.C = (ctx.R0 & 16384) != 0;
            ctx.R0 = _A;
            Scheduler.Cycles += CPUTiming.JumpCycles(33565728U, true);
            ctx.R14 = 33739827U;
            PushActiveCall(33739826U);
            Funcs.FUN_02002C20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739826U)) return;
        L_0202D432:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739808U, 4, true);
            // R5 = 1 survives the calls because the epilogue restores it, and it becomes 256
            // further down.
            ctx.R0 = 1u;
            uint _B = 1u;
            ctx.N = (int)_B < 0;
            ctx.Z = _B == 0u;
            ctx.R5 = _B;
            Scheduler.Cycles += CPUTiming.JumpCycles(33587476U, true);
            ctx.R14 = 33739835U;
            PushActiveCall(33739834U);
            Funcs.FUN_02008114(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739834U)) return;
        L_0202D43A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739808U, 3, true) + CPUTiming.FetchCycles(33739840U, 2, true);
            // R6 = 0 is kept for the counter reset after the later calls.
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            uint _C = 0u;
            ctx.N = (int)_C < 0;
            ctx.Z = _C == 0u;
            ctx.R6 = _C;
            Scheduler.Cycles += CPUTiming.JumpCycles(33587420U, true);
            ctx.R14 = 33739845U;
            PushActiveCall(33739844U);
            Funcs.FUN_020080DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739844U)) return;
        L_0202D444:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739840U, 5, true);
            // R4 keeps FUN_020080DC's result, and R0 = R4 + 256 is passed to FUN_02026998.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R5 + 255U;
            uint _D = ctx.R4;
            uint _E = ctx.R5;
            uint _F = _D + _E;
            ctx.N = (int)_F < 0;
            ctx.Z = _F == 0u;
            ctx.C = _F < _D;
            ctx.V = (int)((_D ^ _F) & (_E ^ _F)) < 0;
            ctx.R0 = _F;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536U, true);
            ctx.R14 = 33739855U;
            PushActiveCall(33739854U);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739854U)) return;
        L_0202D44E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739840U, 3, true);
            // R1 is again R4 + 256, while R0 carries FUN_02026998's result into the second
            // FUN_020080DC call.
            uint _G = ctx.R4;
            uint _H = ctx.R5;
            uint _I = _G + _H;
            ctx.N = (int)_I < 0;
            ctx.Z = _I == 0u;
            ctx.C = _I < _G;
            ctx.V = (int)((_G ^ _I) & (_H ^ _I)) < 0;
            ctx.R1 = _I;
            Scheduler.Cycles += CPUTiming.JumpCycles(33587420U, true);
            ctx.R14 = 33739861U;
            PushActiveCall(33739860U);
            Funcs.FUN_020080DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739860U)) return;
        L_0202D454:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739840U, 6, true) + CPUTiming.FetchCycles(33739872U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33739884U);
            // Stores R6 (zero) into the counter, so R0 = 34808728 + 0, the first entry;
            // FUN_0200FD34 receives it with R1 = 34582520.
            ctx.R0 = 34808724U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33739888U);
            ctx.R2 = 34808728U;
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R6 << 5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33739892U);
            ctx.R1 = 34582520U;
            uint _J = ctx.R2;
            uint _K = ctx.R0;
            uint _L = _J + _K;
            ctx.N = (int)_L < 0;
            ctx.Z = _L == 0u;
            ctx.C = _L < _J;
            ctx.V = (int)((_J ^ _L) & (_K ^ _L)) < 0;
            ctx.R0 = _L;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252U, true);
            ctx.R14 = 33739877U;
            PushActiveCall(33739876U);
            Funcs.FUN_0200FD34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739876U)) return;
        L_0202D464:
            Scheduler.Cycles += CPUTiming.FetchCycles(33739872U, 2, true);
            // FUN_020D0BA4 gets no new arguments and sees whatever registers FUN_0200FD34 left
            // behind.
            Scheduler.Cycles += CPUTiming.JumpCycles(34409380U, true);
            ctx.R14 = 33739881U;
            PushActiveCall(33739880U);
            Funcs.FUN_020D0BA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33739880U)) return;
        L_0202D468:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33739872U, 1, true);
            uint _M = ctx.R13;
            uint popAddr = _M;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4U);
            ctx.R6 = Memory.Read32(popAddr + 8U);
            uint _N = Memory.Read32(popAddr + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = _M + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_N, (_N & 1u) != 0u);
            if ((_N & ~1u) != target) {
                // The JumpError range runs from 33739818 to 33739895, covering this body and the
                // three literal words read at 33739884 to 33739892.
                if ((_N & ~1u) - 33739818U < 78U) throw JumpError("FUN_0202D428", 33739880U, _N);
                uint _O = ctx.R14;
                IndirectJump(ctx, _N);
                TailJump(ctx, _O, target);
            }
            // Copies bit 0 of the popped return address into the CPSR Thumb bit before the
            // function returns.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_N & 1u) << 5), 0xFF);
        }
    }
}
