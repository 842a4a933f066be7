/*
 * Two recompiled ARM7 routines that run one of two flows depending on a halfword state value, then
 * report through a 16-bit message record. FUN_027E5CF4 reads a state halfword through a pointer
 * found at offset 1360 of a structure. For states 9 and 10 it runs a sequence of calls, then scans
 * a 512-byte stack buffer twice for a nonzero result. When the scan finds one, it hands the result
 * to FUN_027E5E10, which fills and submits its own record. Both routines share the same resume,
 * unwind and return-dispatch pattern, and each balances its stack pushes with matching pops before
 * returning.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using mem = NTRModern.ARM7.Memory;
using sched = NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves R3–R7 and LR, reserves 512 bytes of stack and branches on the state halfword.
            /// Control leaves by one of three routes: writing a 16/3 record, reporting a nonzero
            /// scan result through FUN_027E5E10, or writing a 16/0 record. The first and last
            /// routes end by calling FUN_0380506C; the FUN_027E5E10 route skips that call.
            /// </summary>
            public static void FUN_027E5CF4(RecompContext ctx)
            {
                NoteEntry(0x027E5CF4);

                // The return address is kept without its Thumb bit so the popped LR can be
                // compared with it at exit.
                uint entryLR = ctx.R14 & ~1u;

                // When resuming, control jumps straight to the label that matches the saved return
                // address and skips the prologue.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027E5D20u)) goto resume_0x027E5D20;
                    if (TakePendingResume(0x027E5D34u)) goto resume_0x027E5D34;
                    if (TakePendingResume(0x027E5D38u)) goto resume_0x027E5D38;
                    if (TakePendingResume(0x027E5D54u)) goto resume_0x027E5D54;
                    if (TakePendingResume(0x027E5D58u)) goto resume_0x027E5D58;
                    if (TakePendingResume(0x027E5D60u)) goto resume_0x027E5D60;
                    if (TakePendingResume(0x027E5D64u)) goto resume_0x027E5D64;
                    if (TakePendingResume(0x027E5D84u)) goto resume_0x027E5D84;
                    if (TakePendingResume(0x027E5D8Cu)) goto resume_0x027E5D8C;
                    if (TakePendingResume(0x027E5D9Cu)) goto resume_0x027E5D9C;
                    if (TakePendingResume(0x027E5DACu)) goto resume_0x027E5DAC;
                    if (TakePendingResume(0x027E5DB0u)) goto resume_0x027E5DB0;
                    if (TakePendingResume(0x027E5DB4u)) goto resume_0x027E5DB4;
                    if (TakePendingResume(0x027E5DC0u)) goto resume_0x027E5DC0;
                    if (TakePendingResume(0x027E5DD4u)) goto resume_0x027E5DD4;
                    if (TakePendingResume(0x027E5DE4u)) goto resume_0x027E5DE4;
                    if (TakePendingResume(0x027E5DE8u)) goto resume_0x027E5DE8;
                    if (TakePendingResume(0x027E5DF4u)) goto resume_0x027E5DF4;
                    if (TakePendingResume(0x027E5DF8u)) goto resume_0x027E5DF8;
                }

                // Adds the block's cycle cost first, then runs scheduler events once Cycles
                // reaches NextEvent.
                sched.Cycles += 60; // Cycle Count Injection
                NoteBlock(ctx, 0x027E5CF4);
                if (sched.Cycles >= sched.NextEvent) HandleEvents(ctx, 0x027E5CF4);

                // Pushes six registers, 24 bytes, in ascending order. For example, entry SP 0x1000
                // stores R3 at 0x0FE8 and LR at 0x0FFC.
                uint sp = ctx.R13;
                uint _sp_t = sp - 24u;
                mem.Write32(_sp_t + 0, ctx.R3);
                mem.Write32(_sp_t + 4, ctx.R4);
                mem.Write32(_sp_t + 8, ctx.R5);
                mem.Write32(_sp_t + 12, ctx.R6);
                mem.Write32(_sp_t + 16, ctx.R7);
                mem.Write32(_sp_t + 20, ctx.R14);
                // The six stores are one sequential burst, so the cycle saving for that burst is
                // taken back off the count.
                sched.Cycles -= CPUTiming.SequentialSaving(_sp_t, 6);
                ctx.R13 = sp - 24;
                // These 512 bytes become the scratch buffer that is later passed to FUN_027E3608
                // and FUN_027E32D0. After this step SP is 536 below its entry value.
                ctx.R13 = ctx.R13 - 512U;
                // Loads a base pointer from a word literal. R7 then holds the structure pointer
                // stored at offset 1360 from that base, and every later state read or write goes
                // through R7.
                ctx.R0 = Loads.Word(0x027E5E04);
                // R4 stays zero. It is used to clear R7+12 and as the second halfword of the final
                // record.
                ctx.R4 = 0U;
                ctx.R7 = Loads.Word(ctx.R0 + 1360U);
                ctx.R5 = ctx.R4;
                ctx.R0 = Loads.Halfword(ctx.R7 + 00U);
                {
                    // Flag update follows ARM CMP: N is the sign, Z means equal, C means no
                    // borrow, and V means signed overflow. The later compare blocks follow the
                    // same rule.
                    uint _v1 = ctx.R0;
                    uint _v2 = 9U;
                    uint _r3 = _v1 - _v2;
                    ctx.N = (int)_r3 < 0;
                    ctx.Z = _r3 == 0U;
                    ctx.C = _v1 >= _v2;
                    ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r3)) < 0;
                }
                // The second compare only runs when the first one did not match. For example,
                // state 9 sets Z at once, state 10 sets Z on the second compare, and state 3
                // leaves Z clear.
                if (!ctx.Z)
                {
                    uint _v1 = ctx.R0;
                    uint _v2 = 10U;
                    uint _r4 = _v1 - _v2;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0U;
                    ctx.C = _v1 >= _v2;
                    ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r4)) < 0;
                }
                // States 9 and 10 take the long path at 0x027E5D34.
                if (ctx.Z) { sched.Cycles += 22; goto resume_0x027E5D34; }
                sched.Cycles += 4;
                sched.Cycles += 4;
                // Other states call FUN_038050B8 and write 16 and 3 into the two halfwords at the
                // R0 it returns.
                ctx.R14 = 0x027E5D20u;
                PushActiveCall(0x027E5D20u);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                // If an unwind is in progress and this return address cannot be resumed, the
                // routine exits. Otherwise execution continues at the label below.
                if (IsUnwinding && !TryResumeAt(0x027E5D20u)) return;
                resume_0x027E5D20:
                sched.Cycles += 48;
                ctx.R1 = 16U;
                mem.Write16(ctx.R0 + 0U, (UInt16)(ctx.R1 & 0xFFFFU));
                ctx.R1 = 3U;
                mem.Write16(ctx.R0 + 2U, (UInt16)(ctx.R1 & 0xFFFFU));
                sched.Cycles += 22;
                // Skips the state-handling path and goes straight to the FUN_0380506C call before
                // the epilogue.
                goto resume_0x027E5DF4;
                resume_0x027E5D34:
                sched.Cycles += 4;
                sched.Cycles += 4;
                ctx.R14 = 0x027E5D38u;
                PushActiveCall(0x027E5D38u);
                // The R0 returned here is kept in R6 and handed back to FUN_037FE598 later, which
                // brackets the state updates between them.
                Funcs.FUN_037FE584(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5D38u)) return;
                resume_0x027E5D38:
                sched.Cycles += 18;
                ctx.R1 = Loads.Word(ctx.R7 + 12U);
                ctx.R6 = ctx.R0;
                {
                    uint _v1 = ctx.R1;
                    uint _v2 = 1U;
                    uint _r4 = _v1 - _v2;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0U;
                    ctx.C = _v1 >= _v2;
                    ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r4)) < 0;
                }
                // FUN_027E80C4 runs only when the word at R7+12 equals 1. In that case R5 records
                // the call, so FUN_027E840C runs later on the same literal.
                if (!ctx.Z) { sched.Cycles += 22; goto resume_0x027E5D58; }
                sched.Cycles += 14;
                ctx.R1 = Loads.Word(0x027E5E08);
                ctx.R0 = 0U;
                sched.Cycles += 22;
                ctx.R14 = 0x027E5D54u;
                PushActiveCall(0x027E5D54u);
                Funcs.FUN_027E80C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5D54u)) return;
                resume_0x027E5D54:
                sched.Cycles += 4;
                ctx.R5 = 1U;
                resume_0x027E5D58:
                sched.Cycles += 22;
                // Clears the word at R7+12 whether or not it was 1.
                mem.Write32(ctx.R7 + 12U, ctx.R4);
                sched.Cycles += 22;
                ctx.R14 = 0x027E5D60u;
                PushActiveCall(0x027E5D60u);
                Funcs.FUN_027E6790(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5D60u)) return;
                resume_0x027E5D60:
                sched.Cycles += 4;
                sched.Cycles += 22;
                ctx.R14 = 0x027E5D64u;
                PushActiveCall(0x027E5D64u);
                Funcs.FUN_027E1618(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5D64u)) return;
                resume_0x027E5D64:
                sched.Cycles += 22;
                // Rereads the state after the two calls, because those calls may have changed it.
                ctx.R0 = Loads.Halfword(ctx.R7 + 00U);
                {
                    uint _v1 = ctx.R0;
                    uint _v2 = 10U;
                    uint _r4 = _v1 - _v2;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0U;
                    ctx.C = _v1 >= _v2;
                    ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r4)) < 0;
                }
                // Moves the state from 10 to 8, or from 9 to 7. Any other value is left as it is.
                if (ctx.Z) ctx.R0 = 8U;
                if (ctx.Z)
                {
                    sched.Cycles += 14;
                    mem.Write16(ctx.R7 + 00U, (UInt16)(ctx.R0 & 0xFFFFU));
                }
                if (ctx.Z)
                {
                    sched.Cycles += 22;
                }
                else
                {
                    sched.Cycles += 12;
                    {
                        uint _v1 = ctx.R0;
                        uint _v2 = 9U;
                        uint _r4 = _v1 - _v2;
                        ctx.N = (int)_r4 < 0;
                        ctx.Z = _r4 == 0U;
                        ctx.C = _v1 >= _v2;
                        ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r4)) < 0;
                    }
                    if (ctx.Z) ctx.R0 = 7U;
                    if (ctx.Z)
                    {
                        sched.Cycles += 14;
                        mem.Write16(ctx.R7 + 00U, (UInt16)(ctx.R0 & 0xFFFFU));
                    }
                }
                resume_0x027E5D84:
                sched.Cycles += 8;
                // Passes R6, the value saved from FUN_037FE584, to FUN_037FE598.
                ctx.R0 = ctx.R6;
                sched.Cycles += 4;
                ctx.R14 = 0x027E5D8Cu;
                PushActiveCall(0x027E5D8Cu);
                Funcs.FUN_037FE598(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5D8Cu)) return;
                resume_0x027E5D8C:
                sched.Cycles += 16;
                // R6 now points to the 512-byte stack buffer, which is passed to FUN_027E3608 with
                // R1 = 0.
                ctx.R6 = ctx.R13;
                ctx.R1 = 0U;
                ctx.R0 = ctx.R6;
                sched.Cycles += 22;
                ctx.R14 = 0x027E5D9Cu;
                PushActiveCall(0x027E5D9Cu);
                Funcs.FUN_027E3608(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5D9Cu)) return;
                resume_0x027E5D9C:
                sched.Cycles += 14;
                // A zero halfword at offset 4 of the returned record sends control to the second
                // scan with R1 = 7.
                ctx.R1 = Loads.Halfword(ctx.R0 + 4U);
                {
                    uint _v1 = ctx.R1;
                    uint _v2 = 0U;
                    uint _r4 = _v1 - _v2;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0U;
                    ctx.C = _v1 >= _v2;
                    ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r4)) < 0;
                }
                if (ctx.Z) { sched.Cycles += 22; goto resume_0x027E5DB4; }
                sched.Cycles += 6;
                // R0 is loaded from a word literal, and R1 still holds the nonzero halfword, when
                // control reaches FUN_027E5E10.
                ctx.R0 = Loads.Word(0x027E5E0C);
                resume_0x027E5DAC:
                sched.Cycles += 4;
                NoteBlock(ctx, 0x027E5DAC);
                if (sched.Cycles >= sched.NextEvent) HandleEvents(ctx, 0x027E5DAC);
                sched.Cycles += 22;
                ctx.R14 = 0x027E5DB0u;
                PushActiveCall(0x027E5DB0u);
                // Both nonzero cases meet here. After the call, control goes straight to the
                // epilogue.
                Funcs.FUN_027E5E10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5DB0u)) return;
                resume_0x027E5DB0:
                sched.Cycles += 4;
                sched.Cycles += 22;
                // Skips FUN_0380506C, because FUN_027E5E10 has already made that call itself.
                goto resume_0x027E5DF8;
                resume_0x027E5DB4:
                sched.Cycles += 12;
                ctx.R0 = ctx.R6;
                ctx.R1 = 7U;
                sched.Cycles += 22;
                ctx.R14 = 0x027E5DC0u;
                PushActiveCall(0x027E5DC0u);
                // Second scan of the same buffer, this time with R1 = 7.
                Funcs.FUN_027E32D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5DC0u)) return;
                resume_0x027E5DC0:
                sched.Cycles += 14;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4U);
                {
                    uint _v1 = ctx.R1;
                    uint _v2 = 0U;
                    uint _r4 = _v1 - _v2;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0U;
                    ctx.C = _v1 >= _v2;
                    ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r4)) < 0;
                }
                if (ctx.Z)
                {
                    sched.Cycles += 22;
                }
                else
                {
                    sched.Cycles += 8;
                    // A nonzero result on the second scan reaches FUN_027E5E10 with R0 = 0x104 in
                    // place of the literal.
                    ctx.R0 = 0x104U;
                    sched.Cycles += 22;
                    goto resume_0x027E5DAC;
                }
                resume_0x027E5DD4:
                sched.Cycles += 8;
                {
                    // R5 is nonzero only if FUN_027E80C4 ran earlier.
                    uint _v1 = ctx.R5;
                    uint _v2 = 0U;
                    uint _r4 = _v1 - _v2;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0U;
                    ctx.C = _v1 >= _v2;
                    ctx.V = (int)((_v1 ^ _v2) & (_v1 ^ _r4)) < 0;
                }
                if (ctx.Z)
                {
                    sched.Cycles += 22;
                }
                else
                {
                    sched.Cycles += 10;
                    ctx.R0 = Loads.Word(0x027E5E08);
                    sched.Cycles += 22;
                    ctx.R14 = 0x027E5DE4u;
                    PushActiveCall(0x027E5DE4u);
                    Funcs.FUN_027E840C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x027E5DE4u)) return;
                }
                resume_0x027E5DE4:
                sched.Cycles += 4;
                sched.Cycles += 4;
                ctx.R14 = 0x027E5DE8u;
                PushActiveCall(0x027E5DE8u);
                // Fallback when both scans return zero: a 16/0 record, where R4 supplies the zero.
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5DE8u)) return;
                resume_0x027E5DE8:
                sched.Cycles += 40;
                ctx.R1 = 16U;
                mem.Write16(ctx.R0 + 0U, (UInt16)(ctx.R1 & 0xFFFFU));
                mem.Write16(ctx.R0 + 2U, (UInt16)(ctx.R4 & 0xFFFFU));
                resume_0x027E5DF4:
                sched.Cycles += 4;
                sched.Cycles += 4;
                ctx.R14 = 0x027E5DF8u;
                PushActiveCall(0x027E5DF8u);
                // Submits the record that was just filled in.
                Funcs.FUN_0380506C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5DF8u)) return;
                resume_0x027E5DF8:
                sched.Cycles += 14;
                // Releases the 512-byte buffer so that SP points back at the six saved registers.
                ctx.R13 = ctx.R13 + 512U;
                {
                    uint _sp_a = ctx.R13;
                    uint _sp_r = _sp_a;
                    ctx.R3 = mem.Read32(_sp_r + 0);
                    ctx.R4 = mem.Read32(_sp_r + 4);
                    ctx.R5 = mem.Read32(_sp_r + 8);
                    ctx.R6 = mem.Read32(_sp_r + 12);
                    ctx.R7 = mem.Read32(_sp_r + 16);
                    ctx.R14 = mem.Read32(_sp_r + 20);
                    sched.Cycles -= CPUTiming.SequentialSaving(_sp_r, 6);
                    ctx.R13 = _sp_a + 24U;
                }
                uint _lr = ctx.R14;
                sched.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
                // A popped LR that differs from the entry LR is either dispatched to a local label
                // or treated as an indirect jump.
                if ((_lr & ~1U) != entryLR)
                {
                    switch (_lr & ~1U)
                    {
                        case 0x027E5D34u: goto resume_0x027E5D34;
                        case 0x027E5D58u: goto resume_0x027E5D58;
                        case 0x027E5D84u: goto resume_0x027E5D84;
                        case 0x027E5DACu: goto resume_0x027E5DAC;
                        case 0x027E5DB4u: goto resume_0x027E5DB4;
                        case 0x027E5DD4u: goto resume_0x027E5DD4;
                        case 0x027E5DE4u: goto resume_0x027E5DE4;
                        case 0x027E5DF4u: goto resume_0x027E5DF4;
                        case 0x027E5DF8u: goto resume_0x027E5DF8;
                    }
                    // Indirect return — jumps to LR (R14) via indirect dispatch
                    if (((_lr & ~1u) - 0x027E5CF6u) < 270u)
                        throw JumpError("FUN_027E5CF4", 0x027E5E00u, _lr);
                    uint lr_val = ctx.R14;
                    // Jumps to the new target and then continues through TailJump, using the
                    // popped LR and the entry LR.
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, _lr);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, lr_val, entryLR);
                }
                // Sets CPSR bit 5 from LR bit 0. For example, LR 0x027E5D35 sets bit 5 and selects
                // Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Fills and submits a four-halfword record: 16, 1, the low half of the caller's R0,
            /// then the low half of R1. The arguments are kept in R5 and R4 so they survive the
            /// FUN_038050B8 call, whose returned R0 is the address written to.
            /// </summary>
            public static void FUN_027E5E10(RecompContext ctx)
            {
                NoteEntry(0x027E5E10);

                uint entryLR = ctx.R14 & ~1u;

                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027E5E20u)) goto resume_0x027E5E20;
                    if (TakePendingResume(0x027E5E3Cu)) goto resume_0x027E5E3C;
                }

                sched.Cycles += 30; // Cycle Count Injection
                NoteBlock(ctx, 0x027E5E10);
                if (sched.Cycles >= sched.NextEvent) HandleEvents(ctx, 0x027E5E10);

                uint sp = ctx.R13;
                uint _sp_t = sp - 16u;
                mem.Write32(_sp_t + 0, ctx.R3);
                mem.Write32(_sp_t + 4, ctx.R4);
                mem.Write32(_sp_t + 8, ctx.R5);
                mem.Write32(_sp_t + 12, ctx.R14);
                sched.Cycles -= CPUTiming.SequentialSaving(_sp_t, 4);
                // Only four registers, 16 bytes, are pushed here, and no local buffer is reserved.
                ctx.R13 = sp - 16;
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                sched.Cycles += 4;
                ctx.R14 = 0x027E5E20u;
                PushActiveCall(0x027E5E20u);
                Funcs.FUN_038050B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5E20u)) return;
                resume_0x027E5E20:
                sched.Cycles += 84;
                ctx.R1 = 16U;
                mem.Write16(ctx.R0 + 0U, (UInt16)(ctx.R1 & 0xFFFFU));
                ctx.R1 = 1U;
                mem.Write16(ctx.R0 + 2U, (UInt16)(ctx.R1 & 0xFFFFU));
                // Only the low 16 bits of each argument are stored. For example, R0 = 0x104 is
                // written as 0x0104.
                mem.Write16(ctx.R0 + 4U, (UInt16)(ctx.R5 & 0xFFFFU));
                mem.Write16(ctx.R0 + 6U, (UInt16)(ctx.R4 & 0xFFFFU));
                sched.Cycles += 4;
                ctx.R14 = 0x027E5E3Cu;
                PushActiveCall(0x027E5E3Cu);
                Funcs.FUN_0380506C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5E3Cu)) return;
                resume_0x027E5E3C:
                sched.Cycles += 10;
                {
                    uint _sp_a = ctx.R13;
                    uint _sp_r = _sp_a;
                    ctx.R3 = mem.Read32(_sp_r + 0);
                    ctx.R4 = mem.Read32(_sp_r + 4);
                    ctx.R5 = mem.Read32(_sp_r + 8);
                    ctx.R14 = mem.Read32(_sp_r + 12);
                    // The restore mirrors the four-register push, with the same sequential-access
                    // cycle saving.
                    sched.Cycles -= CPUTiming.SequentialSaving(_sp_r, 4);
                    ctx.R13 = _sp_a + 16U;
                }
                uint _lr = ctx.R14;
                sched.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
                if ((_lr & ~1U) != entryLR)
                {
                    // Indirect return — jumps to LR (R14) via indirect dispatch
                    if (((_lr & ~1u) - 0x027E5E12u) < 50u)
                        throw JumpError("FUN_027E5E10", 0x027E5E40u, _lr);
                    uint lr_val = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, _lr);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, lr_val, entryLR);
                }
                // Sets the Thumb bit in CPSR from bit 0 of the returned LR, as in FUN_027E5CF4.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
