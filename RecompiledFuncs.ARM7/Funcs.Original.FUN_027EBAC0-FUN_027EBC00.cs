/*
 * Three ARM7 routines run against a shared RecompContext register file, emulated memory and the
 * Scheduler cycle counter. Each one pushes registers to the emulated stack on entry, pops them on
 * exit, and returns through a check of the popped link address. FUN_027EBAC0 reads a halfword
 * state value from a structure found through a literal pointer. For states 1 and 2 it runs
 * different test-then-handle call sequences, then always checks two more addresses and finally
 * sets a halfword flag to 1 if it was 0. FUN_027EBBB8 ORs the low 16 bits of its R0 argument into
 * a halfword between calls to FUN_037FBE0C and FUN_037FBDD4. FUN_027EBC00 moves a nonzero halfword
 * into a record obtained from FUN_037F87C8 and passes that record to FUN_037F8CA0, while each call
 * records its return address so an unwind can re-enter at the matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Dispatches on the halfword at base+0x350, where base is the word read through the
            /// literal at 0x27EBBB0. State 1 checks R5+0x78 and R5+0x28; state 2 checks R5+0x64 and
            /// R5+0x28 and then bumps a counter; any other value goes straight to the shared tail.
            /// The body relies on R4 (base+0x344) and R5 (base+0x42C) surviving every call, since
            /// they are callee-saved registers under the ARM calling convention.
            /// </summary>
            public static void FUN_027EBAC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x27EBAC0u);
                // This is the caller's return address with bit 0, the Thumb state bit, cleared.
                // The exit code compares the popped link value against it to recognise a normal
                // return.
                var _returnThumbBit = ctx.R14 & 0xFFFFFFFEu;
                // After an unwind, control re-enters at the label matching the recorded resume
                // address instead of rerunning the prologue. Each listed address is either a
                // call's return point or a branch target inside the body.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x27EBAF4u)) goto L_27EBAF4;
                    if (Recomp.TakePendingResume(0x27EBAFCu)) goto L_27EBAFC;
                    if (Recomp.TakePendingResume(0x27EBB08u)) goto L_27EBB08;
                    if (Recomp.TakePendingResume(0x27EBB0Cu)) goto L_27EBB0C;
                    if (Recomp.TakePendingResume(0x27EBB14u)) goto L_27EBB14;
                    if (Recomp.TakePendingResume(0x27EBB24u)) goto L_27EBB24;
                    if (Recomp.TakePendingResume(0x27EBB28u)) goto L_27EBB28;
                    if (Recomp.TakePendingResume(0x27EBB30u)) goto L_27EBB30;
                    if (Recomp.TakePendingResume(0x27EBB38u)) goto L_27EBB38;
                    if (Recomp.TakePendingResume(0x27EBB50u)) goto L_27EBB50;
                    if (Recomp.TakePendingResume(0x27EBB58u)) goto L_27EBB58;
                    if (Recomp.TakePendingResume(0x27EBB64u)) goto L_27EBB64;
                    if (Recomp.TakePendingResume(0x27EBB6Cu)) goto L_27EBB6C;
                    if (Recomp.TakePendingResume(0x27EBB7Cu)) goto L_27EBB7C;
                    if (Recomp.TakePendingResume(0x27EBB84u)) goto L_27EBB84;
                    if (Recomp.TakePendingResume(0x27EBB94u)) goto L_27EBB94;
                }
                // Charges the entry block's cycles before noting the block, then services
                // scheduler events if the count has reached the next event time.
                Scheduler.Cycles += 60;
                Recomp.NoteBlock(ctx, 0x27EBAC0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27EBAC0u);
                {
                    // Pushes R3, R4, R5 and LR as one 16-byte block, lowest register at the lowest
                    // address, as an ARM STMDB does. SequentialSaving's result is subtracted from
                    // the cycle count for the four sequential writes.
                    uint _sp = ctx.R13;
                    uint _spb = (uint)(_sp - 0x10);
                    Memory.Write32(_spb + 0x0, ctx.R3);
                    Memory.Write32(_spb + 0x4, ctx.R4);
                    Memory.Write32(_spb + 0x8, ctx.R5);
                    Memory.Write32(_spb + 0xC, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spb, 4);
                    ctx.R13 = (uint)(_sp - 0x10);
                }
                // The literal word holds a pointer, so the second load leaves the structure
                // address in R2, not the literal's own address.
                ctx.R0 = Loads.Word(0x27EBBB0u);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R2 + 0x300u;
                // The halfword at base+0x350 selects which of the paths below runs.
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x50);
                ctx.R0 = ctx.R2 + 0x2Cu;
                {
                    // These are the flags of an ARM CMP R1,#1: Z is set only when R1 equals 1, and
                    // C means no borrow. For example, R1=0 gives a wrapped result of 0xFFFFFFFF,
                    // so N=1, Z=0 and C=0.
                    uint _a = ctx.R1;
                    uint _i = 0x1u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                // These adds sit between the compare and the branch and do not change the flags.
                // R5 = base+0x2C+0x400 = base+0x42C.
                ctx.R4 = ctx.R2 + 0x344u;
                ctx.R5 = ctx.R0 + 0x400u;
                // A taken branch adds 22 cycles, while falling through adds the smaller amount.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27EBAF4;
                }
                else
                {
                    Scheduler.Cycles += 8;
                }
                {
                    // The second compare is against 2: equal goes to the R5+0x64 sequence, and any
                    // other value (0, or 3 and up) skips to the shared tail at L_27EBB64.
                    uint _a = ctx.R1;
                    uint _i = 0x2u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27EBB28;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    goto L_27EBB64;
                }
            // This is the state 1 path. FUN_027EB9B8 receives an address in R0, and its R0 result
            // is then tested for zero.
            L_27EBAF4:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5 + 0x78u;
                Scheduler.Cycles += 22;
                // Every call uses the same protocol: R14 gets the return address and that address
                // is pushed as the active call. If the callee leaves an unwind in progress that
                // cannot resume here, this routine returns at once without running its epilogue.
                ctx.R14 = 0x27EBAFCu; Recomp.PushActiveCall(0x27EBAFCu); Funcs.FUN_027EB9B8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBAFCu)) return;
            L_27EBAFC:
                Scheduler.Cycles += 8;
                {
                    uint _a = ctx.R0;
                    uint _i = 0x0u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                // A zero result skips both FUN_027EBA38 and FUN_027F1C70. A nonzero result is
                // passed unchanged in R0 to FUN_027EBA38.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27EBB0C;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x27EBB08u; Recomp.PushActiveCall(0x27EBB08u); Funcs.FUN_027EBA38(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB08u)) return;
                }
            // Besides a resume, this is reached only after FUN_027EBA38 returns, so FUN_027F1C70
            // receives whatever R0 FUN_027EBA38 left.
            L_27EBB08:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27EBB0Cu; Recomp.PushActiveCall(0x27EBB0Cu); Funcs.FUN_027F1C70(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB0Cu)) return;
            // The zero-result branch rejoins here to test the address R5+0x28.
            L_27EBB0C:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5 + 0x28u;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27EBB14u; Recomp.PushActiveCall(0x27EBB14u); Funcs.FUN_027EB9B8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB14u)) return;
            L_27EBB14:
                Scheduler.Cycles += 8;
                {
                    uint _a = ctx.R0;
                    uint _i = 0x0u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27EBB64;
                }
                else
                {
                    // R5+0x28 is recomputed because R0 now holds the test result; the address is
                    // then handed to FUN_027EBA74.
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R5 + 0x28u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x27EBB24u; Recomp.PushActiveCall(0x27EBB24u); Funcs.FUN_027EBA74(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB24u)) return;
                }
            L_27EBB24:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto L_27EBB64;
            // This is the state 2 path. The first FUN_027EB9B8 result is not tested, because R0 is
            // reloaded with R5+0x28 right after the call.
            L_27EBB28:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5 + 0x64u;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27EBB30u; Recomp.PushActiveCall(0x27EBB30u); Funcs.FUN_027EB9B8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB30u)) return;
            L_27EBB30:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5 + 0x28u;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27EBB38u; Recomp.PushActiveCall(0x27EBB38u); Funcs.FUN_027EB9B8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB38u)) return;
            L_27EBB38:
                Scheduler.Cycles += 8;
                {
                    uint _a = ctx.R0;
                    uint _i = 0x0u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27EBB64;
                }
                else
                {
                    // On a nonzero result the halfword at R5+0x28 is read. FUN_027EBA38 is called
                    // with that value only when it is nonzero; otherwise control drops straight
                    // into L_27EBB50.
                    Scheduler.Cycles += 14;
                    ctx.R0 = Loads.Halfword(ctx.R5 + 0x28u);
                    {
                        uint _a = ctx.R0;
                        uint _i = 0x0u;
                        ulong _lr = (ulong)_a - _i;
                        uint _sum = (uint)_lr;
                        ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                    }
                    else
                    {
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 0x27EBB50u; Recomp.PushActiveCall(0x27EBB50u); Funcs.FUN_027EBA38(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB50u)) return;
                    }
                }
            // This runs on the state 2 path whenever the R5+0x28 test was nonzero. FUN_027F2990
            // receives the halfword at base+0x3AE (R4+0x6A).
            L_27EBB50:
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x6Au);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27EBB58u; Recomp.PushActiveCall(0x27EBB58u); Funcs.FUN_027F2990(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB58u)) return;
            L_27EBB58:
                Scheduler.Cycles += 28;
                // Increments the halfword counter at base+0x3FC. Write16 keeps only the low 16
                // bits, so 0xFFFF wraps to 0.
                ctx.R0 = Loads.Halfword(ctx.R4 + 0xB8u);
                ctx.R0 = ctx.R0 + 0x1u;
                Memory.Write16(ctx.R4 + 0xB8u, (ushort)(ctx.R0));
            // Every state reaches this shared tail. The same test-then-handle pair runs for
            // R5+0x14 and then for R5 itself, and FUN_027EBA74 gets the address only when
            // FUN_027EB9B8 returned nonzero.
            L_27EBB64:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5 + 0x14u;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27EBB6Cu; Recomp.PushActiveCall(0x27EBB6Cu); Funcs.FUN_027EB9B8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB6Cu)) return;
            L_27EBB6C:
                Scheduler.Cycles += 8;
                {
                    uint _a = ctx.R0;
                    uint _i = 0x0u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R5 + 0x14u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x27EBB7Cu; Recomp.PushActiveCall(0x27EBB7Cu); Funcs.FUN_027EBA74(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB7Cu)) return;
                }
            L_27EBB7C:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x27EBB84u; Recomp.PushActiveCall(0x27EBB84u); Funcs.FUN_027EB9B8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB84u)) return;
            L_27EBB84:
                Scheduler.Cycles += 8;
                {
                    uint _a = ctx.R0;
                    uint _i = 0x0u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R5;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x27EBB94u; Recomp.PushActiveCall(0x27EBB94u); Funcs.FUN_027EBA74(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBB94u)) return;
                }
            // The loop lets a popped return address of L_27EBB94 rerun this final block, which
            // also serves as the epilogue.
            L_27EBB94:
                while (true)
                {
                    Scheduler.Cycles += 34;
                    // If the halfword reached through the literal at 0x27EBBB4 is 0, it is set to
                    // 1; a nonzero value is left as is. Both conditional steps reuse Z from the
                    // compare, because loading 1 into R0 does not change the flags.
                    ctx.R1 = Loads.Word(0x27EBBB4u);
                    ctx.R0 = Loads.Halfword(ctx.R1);
                    {
                        uint _a = ctx.R0;
                        uint _i = 0x0u;
                        ulong _lr = (ulong)_a - _i;
                        uint _sum = (uint)_lr;
                        ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                    }
                    if (ctx.Z)
                    {
                        ctx.R0 = 0x1u;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 14;
                        Memory.Write16(ctx.R1, (ushort)(ctx.R0));
                    }
                    {
                        // Pops R3, R4, R5 and LR from the block the prologue pushed, and moves SP
                        // back up by 16.
                        uint _b = ctx.R13;
                        uint _s = _b;
                        ctx.R3 = Memory.Read32(_s + 0x0);
                        ctx.R4 = Memory.Read32(_s + 0x4);
                        ctx.R5 = Memory.Read32(_s + 0x8);
                        ctx.R14 = Memory.Read32(_s + 0xC);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_s, 4);
                        ctx.R13 = (uint)(_b + 0x10);
                    }
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    // This is a normal return: the popped link matches the caller's address when
                    // bit 0 is ignored.
                    if ((_target & 0xFFFFFFFEu) == _returnThumbBit) break;
                    // A popped address equal to one of this routine's labels continues execution
                    // there instead of leaving.
                    switch (_target & 0xFFFFFFFEu)
                    {
                        case 0x27EBAF4u: goto L_27EBAF4;
                        case 0x27EBB0Cu: goto L_27EBB0C;
                        case 0x27EBB28u: goto L_27EBB28;
                        case 0x27EBB50u: goto L_27EBB50;
                        case 0x27EBB64u: goto L_27EBB64;
                        case 0x27EBB7Cu: goto L_27EBB7C;
                        case 0x27EBB94u: continue;
                    }
                    // Unsigned subtraction makes this one range test. A non-label address from
                    // 0x27EBAC2 up to 0x27EBBAF raises JumpError, while an address below 0x27EBAC2
                    // wraps to a large value and falls through to the indirect jump.
                    if ((_target & 0xFFFFFFFEu) - 0x27EBAC2u < 0xEEu) throw Recomp.JumpError("FUN_027EBAC0", 0x27EBBACu, _target);
                    // Any other address is handled as an indirect jump out of the routine,
                    // followed by TailJump with the popped link and the caller's address.
                    uint _savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _savedLr, _returnThumbBit);
                    break;
                }
                // Clears CPSR bit 5 (the Thumb bit), then sets it from bit 0 of the popped R14.
                // For example, an R14 ending in 1 sets T and one ending in 0 clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Saves R4 and LR and keeps the R0 argument in R4. Between a call to FUN_037FBE0C with
            /// R0=0x1000000 and a call to FUN_037FBDD4, it ORs into the halfword at base+0x3F4,
            /// with base read through the literal at 0x27EBBFC. It then calls FUN_037F84F4 with
            /// R0=2 and R1=0x15, so R0 on exit is whatever that call left.
            /// </summary>
            public static void FUN_027EBBB8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x27EBBB8u);
                var _returnThumbBit = ctx.R14 & 0xFFFFFFFEu;
                // The resume targets are the three call return points, since the body has no
                // internal branches.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x27EBBC8u)) goto L_27EBBC8;
                    if (Recomp.TakePendingResume(0x27EBBE8u)) goto L_27EBBE8;
                    if (Recomp.TakePendingResume(0x27EBBF4u)) goto L_27EBBF4;
                }
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 0x27EBBB8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27EBBB8u);
                {
                    uint _sp = ctx.R13;
                    uint _spb = (uint)(_sp - 0x8);
                    Memory.Write32(_spb + 0x0, ctx.R4);
                    Memory.Write32(_spb + 0x4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spb, 2);
                    ctx.R13 = (uint)(_sp - 0x8);
                }
                // The argument moves to R4 because R0 carries the call's argument and R4 survives
                // the call as a callee-saved register.
                ctx.R4 = ctx.R0;
                ctx.R0 = 0x1000000u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x27EBBC8u; Recomp.PushActiveCall(0x27EBBC8u); Funcs.FUN_037FBE0C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBBC8u)) return;
            L_27EBBC8:
                Scheduler.Cycles += 52;
                ctx.R2 = Loads.Word(0x27EBBFCu);
                // Shifting left and then right by 16 keeps only the argument's low 16 bits, so
                // 0x12345 becomes 0x2345. The OR never clears a bit: an argument of 0x3 over an
                // existing 0x0100 stores 0x0103.
                ctx.R1 = ctx.R4 << 16;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R2 = ctx.R2 + 0x300u;
                ctx.R3 = Loads.Halfword(ctx.R2 + 0xF4);
                ctx.R1 = ctx.R3 | (ctx.R1 >> 16);
                Memory.Write16(ctx.R2 + 0xF4, (ushort)(ctx.R1));
                Scheduler.Cycles += 4;
                // R0 here is still the value FUN_037FBE0C returned, because the block above never
                // writes R0.
                ctx.R14 = 0x27EBBE8u; Recomp.PushActiveCall(0x27EBBE8u); Funcs.FUN_037FBDD4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBBE8u)) return;
            L_27EBBE8:
                Scheduler.Cycles += 12;
                ctx.R0 = 0x2u;
                ctx.R1 = 0x15u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x27EBBF4u; Recomp.PushActiveCall(0x27EBBF4u); Funcs.FUN_037F84F4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBBF4u)) return;
            L_27EBBF4:
                Scheduler.Cycles += 10;
                {
                    uint _b = ctx.R13;
                    uint _s = _b;
                    ctx.R4 = Memory.Read32(_s + 0x0);
                    ctx.R14 = Memory.Read32(_s + 0x4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_s, 2);
                    ctx.R13 = (uint)(_b + 0x8);
                }
                // This is the same return check as in FUN_027EBAC0, but with no internal labels to
                // return to. An address in 0x27EBBBA..0x27EBBFB raises JumpError, and any other
                // non-caller address becomes an indirect tail jump.
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                if ((_target & 0xFFFFFFFEu) != _returnThumbBit)
                {
                    if ((_target & 0xFFFFFFFEu) - 0x27EBBBAu < 0x42u) throw Recomp.JumpError("FUN_027EBBB8", 0x27EBBF8u, _target);
                    uint _savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _savedLr, _returnThumbBit);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Tests the halfword at base+0x3F4 (base+0x344+0xB0, with base read through the
            /// literal at 0x27EBC78); that is the same offset from its base as the field
            /// FUN_027EBBB8 ORs into. If the halfword is zero, the routine only restores registers
            /// and returns. Otherwise it requests a record from FUN_037F87C8, fills it, and hands
            /// it to FUN_037F8CA0.
            /// </summary>
            public static void FUN_027EBC00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x27EBC00u);
                var _returnThumbBit = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x27EBC2Cu)) goto L_27EBC2C;
                    if (Recomp.TakePendingResume(0x27EBC4Cu)) goto L_27EBC4C;
                    if (Recomp.TakePendingResume(0x27EBC60u)) goto L_27EBC60;
                    if (Recomp.TakePendingResume(0x27EBC70u)) goto L_27EBC70;
                }
                Scheduler.Cycles += 48;
                Recomp.NoteBlock(ctx, 0x27EBC00u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27EBC00u);
                {
                    uint _sp = ctx.R13;
                    uint _spb = (uint)(_sp - 0x18);
                    Memory.Write32(_spb + 0x0, ctx.R3);
                    Memory.Write32(_spb + 0x4, ctx.R4);
                    Memory.Write32(_spb + 0x8, ctx.R5);
                    Memory.Write32(_spb + 0xC, ctx.R6);
                    Memory.Write32(_spb + 0x10, ctx.R7);
                    Memory.Write32(_spb + 0x14, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spb, 6);
                    ctx.R13 = (uint)(_sp - 0x18);
                }
                // R5 keeps the address that holds the base pointer, so the base can be loaded
                // again after the calls.
                ctx.R5 = Loads.Word(0x27EBC78u);
                ctx.R2 = Loads.Word(ctx.R5);
                ctx.R6 = ctx.R2 + 0x344u;
                ctx.R0 = Loads.Halfword(ctx.R6 + 0xB0);
                {
                    uint _a = ctx.R0;
                    uint _i = 0x0u;
                    ulong _lr = (ulong)_a - _i;
                    uint _sum = (uint)_lr;
                    ctx.N = (int)_sum < 0; ctx.Z = _sum == 0; ctx.C = (_a) >= (_i); ctx.V = (((_a ^ _i) & (_a ^ _sum)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27EBC70;
                }
                else
                {
                    Scheduler.Cycles += 16;
                }
                // R7 holds 0x12, which is passed as R1 here and later used to derive 0x186.
                ctx.R7 = 0x12u;
                ctx.R1 = ctx.R7;
                ctx.R0 = ctx.R2 + 0x188u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x27EBC2Cu; Recomp.PushActiveCall(0x27EBC2Cu); Funcs.FUN_037F87C8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBC2Cu)) return;
            L_27EBC2C:
                Scheduler.Cycles += 8;
                // Only N and Z are updated from the returned value, as a MOVS does. A zero return
                // means there is no record, and the routine exits without writing anything.
                ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
                ctx.R4 = ctx.R0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto L_27EBC70;
                }
                else
                {
                    Scheduler.Cycles += 52;
                    // The record's field at +0xC gets 0x12+0x174 = 0x186, and the field at +0xE
                    // gets 1.
                    ctx.R0 = ctx.R7 + 0x174u;
                    Memory.Write16(ctx.R4 + 0xCu, (ushort)(ctx.R0));
                    ctx.R0 = 0x1u;
                    Memory.Write16(ctx.R4 + 0xEu, (ushort)(ctx.R0));
                    ctx.R0 = 0x1000000u;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x27EBC4Cu; Recomp.PushActiveCall(0x27EBC4Cu); Funcs.FUN_037FBE0C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBC4Cu)) return;
                }
            L_27EBC4C:
                Scheduler.Cycles += 50;
                // The halfword is read again after FUN_037FBE0C rather than reusing the entry
                // value. It is copied into the record at +0x10 and then cleared to 0, all before
                // FUN_037FBDD4 is called with the R0 that FUN_037FBE0C returned.
                ctx.R2 = Loads.Halfword(ctx.R6 + 0xB0);
                ctx.R1 = 0x0u;
                Memory.Write16(ctx.R4 + 0x10u, (ushort)(ctx.R2));
                Memory.Write16(ctx.R6 + 0xB0, (ushort)(ctx.R1));
                Scheduler.Cycles += 4;
                ctx.R14 = 0x27EBC60u; Recomp.PushActiveCall(0x27EBC60u); Funcs.FUN_037FBDD4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBC60u)) return;
            L_27EBC60:
                Scheduler.Cycles += 18;
                // The base pointer is reloaded through R5 because R2 now holds the copied
                // halfword. FUN_037F8CA0 receives base+0x188, the same address given to
                // FUN_037F87C8, along with the record in R1.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x188u;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x27EBC70u; Recomp.PushActiveCall(0x27EBC70u); Funcs.FUN_037F8CA0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27EBC70u)) return;
            L_27EBC70:
                while (true)
                {
                    Scheduler.Cycles += 10;
                    {
                        uint _b = ctx.R13;
                        uint _s = _b;
                        ctx.R3 = Memory.Read32(_s + 0x0);
                        ctx.R4 = Memory.Read32(_s + 0x4);
                        ctx.R5 = Memory.Read32(_s + 0x8);
                        ctx.R6 = Memory.Read32(_s + 0xC);
                        ctx.R7 = Memory.Read32(_s + 0x10);
                        ctx.R14 = Memory.Read32(_s + 0x14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_s, 6);
                        ctx.R13 = (uint)(_b + 0x18);
                    }
                    // In this return check, a popped address equal to L_27EBC70 reruns the
                    // epilogue, and one in 0x27EBC02..0x27EBC77 raises JumpError. Any other
                    // non-caller address becomes an indirect tail jump.
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & 0xFFFFFFFEu) != _returnThumbBit)
                    {
                        if ((_target & 0xFFFFFFFEu) == 0x27EBC70u) continue;
                        if ((_target & 0xFFFFFFFEu) - 0x27EBC02u < 0x76u) throw Recomp.JumpError("FUN_027EBC00", 0x27EBC74u, _target);
                        uint _savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _savedLr, _returnThumbBit);
                    }
                    break;
                }
                // Applies the same T-bit update as the other two routines, taken from the popped
                // R14.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
