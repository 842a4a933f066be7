/*
 * Runs an ARM routine on an object whose address arrives in R0. It writes a fixed word into the
 * object's first field. If bit 0 of the word at offset 28 is set, it passes the fields at offsets
 * 48, 52, 40 and 36 to helper routines, walks a two-level array under offset 52, and then clears
 * that bit. Either way it passes the object to two more helpers and returns the object's address
 * in R0. All state lives in the RecompContext registers, emulated memory and the Scheduler cycle
 * count. Each call is bracketed by PushActiveCall and PopActiveCall so that an unwind can re-enter
 * at the label that follows that call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02070264(RecompContext ctx)
        {
            Recomp.NoteEntry(34013796);
            // r15 keeps the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address against it to choose between a plain return and a
            // dispatch.
            uint r15 = ctx.R14 & ~1u;
            // On a pending resume, control jumps straight to the label after the call that was
            // interrupted, skipping the prologue. This relies on the stack frame and R4–R7 still
            // holding the interrupted run's values. The addresses are tried in order, and the
            // first one taken wins.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34013822))
                    goto L0;
                if (Recomp.TakePendingResume(34013838))
                    goto L1;
                if (Recomp.TakePendingResume(34013852))
                    goto L2;
                if (Recomp.TakePendingResume(34013870))
                    goto L3;
                if (Recomp.TakePendingResume(34013872))
                    goto L4;
                if (Recomp.TakePendingResume(34013880))
                    goto L5;
                if (Recomp.TakePendingResume(34013894))
                    goto L6;
                if (Recomp.TakePendingResume(34013900))
                    goto L7;
                if (Recomp.TakePendingResume(34013906))
                    goto L8;
                if (Recomp.TakePendingResume(34013916))
                    goto L9;
                if (Recomp.TakePendingResume(34013924))
                    goto L10;
                if (Recomp.TakePendingResume(34013930))
                    goto L11;
                if (Recomp.TakePendingResume(34013936))
                    goto L12;
            }
            // The entry block's cycles are charged before the scheduler check, so an event that
            // falls due within these instructions is handled before the body runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(34013792, 8, true);
            Recomp.NoteBlock(ctx, 0x2070264);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2070264);

            // Allocate stack frame 32 bytes
            uint sp = ctx.R13 - 32;
            uint ea;
            
            // stmdb r13!,[r1-r3, r4-r7, r14]
            ea = sp;
            // Frame layout after the push: sp+0 holds R1, +4 R2, +8 R3, +12 to +24 R4–R7, and +28
            // R14. When the loops run, sp+0 and sp+4 are overwritten with the loop bounds, so R1
            // and R2 receive those bounds on return.
            Memory.Write32(ea, ctx.R1);
            Memory.Write32(ea + 4, ctx.R2);
            Memory.Write32(ea + 8, ctx.R3);
            Memory.Write32(ea + 12, ctx.R4);
            Memory.Write32(ea + 16, ctx.R5);
            Memory.Write32(ea + 20, ctx.R6);
            Memory.Write32(ea + 24, ctx.R7);
            Memory.Write32(ea + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 8, true);
            // R13 is updated only after all eight stores, which gives the writeback of stmdb.
            ctx.R13 = sp;
            
            // mov r5,r0
            ctx.R5 = ctx.R0;
            
            // ldr r0,[0x020702F4]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34013940);
            // The literal-pool load is modelled as a constant plus the cost of the read. The value
            // is stored into the object's first word before any other field is touched.
            ctx.R0 = 0x2102114;
            
            // str r0,[r5]
            Memory.Write32(ctx.R5, ctx.R0);
            
            // ldr r0,[r5, #28]
            ctx.R0 = Loads.Word(ctx.R5 + 28);
            
            // lsls r0,r0, #0x1F
            ctx.R0 <<= 31;
            
            // lsrs r0,r0, #0x1F
            ctx.Z = (ctx.R0 >> 31) == 0;
            // The shift pair isolates bit 0 of the word at offset 28 and sets Z when that bit is
            // clear. For example, 0x5 becomes 0x80000000 and then 1, so Z is false and execution
            // continues; 0x4 becomes 0, so Z is true and execution skips to L10.
            ctx.R0 >>= 31;

            // beq 0x020702E4
            
            if (ctx.Z)
            {
                // With bit 0 clear, all the field handling is skipped and only the two final calls
                // on the object run.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20702E4, true);
                goto L10;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34013792, 3, true);

            // ldr r0,[r5, #48]
            ctx.R0 = Loads.Word(ctx.R5 + 48);
            // cmp r0,#0
            uint _v1 = ctx.R0;
            // When comparing against zero, C always ends up set and V always clear, so only Z
            // steers the branch that follows.
            uint _v2 = 0;
            uint res = _v1 - _v2;
            ctx.N = ((int)(res) < 0);
            ctx.Z = (res == 0);
            ctx.C = !(_v1 < _v2);
            ctx.V = ((int)((_v1 ^ _v2) & (_v1 ^ res)) < 0);

            // beq 0x0207027E
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207027E, true);
                goto L0;
            }
            
            // bl FUN_02026CE8

            Scheduler.Cycles += CPUTiming.FetchCycles(34013792, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
            // R14 gets the return address with bit 0 set, so the callee returns in Thumb state. If
            // the callee is unwinding and TryResumeAt cannot continue here, this routine returns
            // at once and leaves its frame on the emulated stack.
            ctx.R14 = 0x207027F;
            Recomp.PushActiveCall(0x207027E);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207027E))
                return;
            
            // L0 is reached both by falling through after the call and by the branch taken when
            // the field at offset 48 was zero.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013792, 1, true) + CPUTiming.FetchCycles(34013824, 2, true);
            // ldr r0,[r5, #52]
            ctx.R0 = Loads.Word(ctx.R5 + 52);
            // cmp r0,#0
            uint _v3 = ctx.R0;
            uint _v4 = 0;
            uint res2 = _v3 - _v4;
            ctx.N = ((int)(res2) < 0);
            ctx.Z = (res2 == 0);
            ctx.C = !(_v3 < _v4);
            ctx.V = ((int)((_v3 ^ _v4) & (_v3 ^ res2)) < 0);

            // beq 0x020702CC
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20702CC, true);
                goto L7;
            }
            
            // When offset 52 is non-zero, the outer bound is read through the pointer at offset 40
            // and kept at sp+4. R6 is the outer index, starting at 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(34013824, 5, true);

            // ldr r0,[r5, #40]
            ctx.R0 = Loads.Word(ctx.R5 + 40);
            // mov r6,#0
            ctx.R6 = 0;
            // ldr r0,[r0,#0]
            ctx.R0 = Loads.Word(ctx.R0);
            
            // str r0,[r13, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            
            // b 0x020702B8
            
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20702B8, true);
            // Jumping to the test at L5 first means an outer bound of 0 runs no iterations.
            goto L5;
            
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013824, 7, true);
            // L1 is the outer loop body. Events are handled at its head, so a long loop still lets
            // the scheduler run. R7 = R6 * 4 indexes the pointer array at offset 52. The word at
            // +4 of that entry becomes the inner bound at sp+0, and R4 starts at 1, so element 0
            // is never visited.
            Recomp.NoteBlock(ctx, 0x207028E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x207028E);
            
            // ldr r0,[r5, #52]
            ctx.R0 = Loads.Word(ctx.R5 + 52);
            
            // lsl r7,r6,#2
            ctx.R7 = ctx.R6 << 2;
            // ldr r0,[r0,r7]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R7);
            
            // mov r4,#1
            ctx.R4 = 1;
            // ldr r0,[r0,#4]
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            
            // str r0,[r13, #0]
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20702B0, true);
            // The inner test runs before the first inner pass, so an inner bound of 0 or 1 makes
            // no calls.
            goto L4;
            
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013824, 2, true) + CPUTiming.FetchCycles(34013856, 7, true);
            // L2 is the inner loop body. The array pointer is reloaded on every pass because R0–R3
            // are not preserved across the call, while R4, R6 and R7 are. The element address is
            // the entry's word at +8 plus R4 * 80. For example, with base B and R4 = 2 it reads
            // the word at B + 168 and passes that word in R0.
            Recomp.NoteBlock(ctx, 0x207029C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x207029C);
            
            // ldr r0,[r5, #52]
            ctx.R0 = Loads.Word(ctx.R5 + 52);
            // ldr r0,[r7, r0]
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
            // ldr r1,[r0, #8]
            ctx.R1 = Loads.Word(ctx.R0 + 8);
            
            // mov r0,#0x50
            ctx.R0 = 80;
            
            // mul r0,r4, r0
            ctx.R0 = (uint)((long)ctx.R4 * ctx.R0);
            
            // add r0,r1, r0
            uint _v5 = ctx.R1;
            uint _v6 = ctx.R0;
            uint _v7 = _v5 + _v6;
            ctx.N = ((int)(_v7) < 0);
            ctx.Z = (_v7 == 0);
            // C records unsigned overflow because the sum wrapped below the first operand. V
            // records signed overflow when both operands share a sign that differs from the
            // result's.
            ctx.C = (_v7 < _v5);
            ctx.V = ((((int)(_v5 ^ _v7) & (int)(_v6 ^ _v7))) < 0);
            ctx.R0 = _v7;
            
            // ldr r0,[r0, #8]
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            
            // bl FUN_02070388
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2070388, true);
            ctx.R14 = 0x20702AF;
            Recomp.PushActiveCall(0x20702AE);
            Funcs.FUN_02070388(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20702AE))
                return;
            
            // L3 is the resume point after FUN_02070388 and advances the inner index.
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013856, 1, true);
            // add r4,r4, #0x1
            ctx.R4 = ctx.R4 + 1;
            
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013856, 3, true);
            // ldr r0,[r13, #0]
            ctx.R0 = Loads.Word(ctx.R13);
            // cmp r4,r0
            uint _v8 = ctx.R4;
            uint _v9 = ctx.R0;
            // Only C is updated here. It is set once R4 >= bound as unsigned values, which ends
            // the inner loop.
            ctx.C = _v8 >= _v9;

            // bcc 0x0207029C
            
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207029C, true);
                goto L2;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34013856, 1, true);

            // add r6,r6, #0x1
            ctx.R6 = ctx.R6 + 1;
            
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013856, 3, true);
            // ldr r0,[r13, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // cmp r6,r0
            uint _v10 = ctx.R6;
            uint _v11 = ctx.R0;
            uint res3 = _v10 - _v11;
            ctx.N = ((int)(res3) < 0);
            ctx.Z = (res3 == 0);
            // Because the compare is unsigned, the outer loop continues while R6 < bound.
            ctx.C = !(_v10 < _v11);
            ctx.V = ((int)((_v10 ^ _v11) & (_v10 ^ res3)) < 0);

            // bcc 0x0207028E
            
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207028E, true);
                goto L1;
            }
            
            // After the loop, element 0 of the array at offset 52 is passed to FUN_02026CE8, and
            // at L6 the array pointer itself is passed.
            Scheduler.Cycles += CPUTiming.FetchCycles(34013856, 1, true) + CPUTiming.FetchCycles(34013888, 3, true);

            // ldr r0,[r5, #52]
            ctx.R0 = Loads.Word(ctx.R5 + 52);
            // ldr r0,[r0,#0]
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
            
            // bl FUN_02026CE8
            ctx.R14 = 0x20702C7;
            Recomp.PushActiveCall(0x20702C6);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20702C6))
                return;
            
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013888, 3, true);
            // ldr r0,[r5, #52]
            ctx.R0 = Loads.Word(ctx.R5 + 52);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
            ctx.R14 = 0x20702CD;
            Recomp.PushActiveCall(0x20702CC);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20702CC))
                return;
            
            // L7 is reached after the array calls, or directly when offset 52 was zero. It passes
            // the pointer at offset 40 to FUN_0202F6B4.
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013888, 3, true);
            // ldr r0,[r5, #40]
            ctx.R0 = Loads.Word(ctx.R5 + 40);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F6B4, true);
            ctx.R14 = 0x20702D3;
            Recomp.PushActiveCall(0x20702D2);
            Funcs.FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20702D2))
                return;
            
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013888, 3, true);
            // ldr r0,[r5, #36]
            ctx.R0 = Loads.Word(ctx.R5 + 36);
            // cmp r0,#0
            uint _v12 = ctx.R0;
            uint _v13 = 0;
            uint res4 = _v12 - _v13;
            ctx.N = ((int)(res4) < 0);
            ctx.Z = (res4 == 0);
            ctx.C = !(_v12 < _v13);
            ctx.V = ((int)((_v12 ^ _v13) & (_v12 ^ res4)) < 0);

            // beq 0x020702DC
            
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20702DC, true);
                goto L9;
            }
            
            // R0 still holds the offset-36 value for the call, because the compare does not change
            // it.
            Scheduler.Cycles += CPUTiming.FetchCycles(34013888, 2, true);

            // bl FUN_0202F410
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F410, true);
            ctx.R14 = 0x20702DD;
            Recomp.PushActiveCall(0x20702DC);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20702DC))
                return;
            
            // L9 clears bit 0 at offset 28, so 0x5 becomes 0x4. A later run on the same object
            // then takes the short path from the entry check.
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013888, 2, true) + CPUTiming.FetchCycles(34013920, 2, true);
            // ldr r1,[r5, #28]
            ctx.R1 = Loads.Word(ctx.R5 + 28);
            
            // mov r0,#1
            ctx.R0 = 1;
            
            // bic r1,r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            
            // str r1,[r5, #28]
            Memory.Write32(ctx.R5 + 28, ctx.R1);
            
            // L10 passes the object address to FUN_020250AC. Adding 0 sets N and Z from the
            // address and leaves C and V clear.
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013920, 3, true);
            // mov r0,r5
            ctx.R0 = ctx.R5;
            
            // add r0,r0, #0x0
            uint _v14 = ctx.R5;
            uint _v15 = 0;
            uint _v16 = _v14 + _v15;
            ctx.N = ((int)(_v16) < 0);
            ctx.Z = (_v16 == 0);
            ctx.C = (_v16 < _v14);
            ctx.V = ((((int)(_v14 ^ _v16) & (int)(_v15 ^ _v16))) < 0);
            ctx.R0 = _v16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20250AC, true);
            
            // bl FUN_020250AC
            ctx.R14 = 0x20702EB;
            Recomp.PushActiveCall(0x20702EA);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20702EA))
                return;
            
            // The object address is copied again from R5 because R0 is not preserved across the
            // previous call.
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34013920, 3, true);
            // mov r0,r5
            ctx.R0 = ctx.R5;
            
            // add r0,r0, #0x0
            uint _v17 = ctx.R5;
            uint _v18 = 0;
            uint _v19 = _v17 + _v18;
            ctx.N = ((int)(_v19) < 0);
            ctx.Z = (_v19 == 0);
            ctx.C = (_v19 < _v17);
            ctx.V = ((((int)(_v17 ^ _v19) & (int)(_v18 ^ _v19))) < 0);
            ctx.R0 = _v19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
            
            // bl FUN_0205799C
            ctx.R14 = 0x20702F1;
            Recomp.PushActiveCall(0x20702F0);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20702F0))
                return;

            // The object address stays in R0 as the routine's result while the frame is popped.
            L12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34013920, 2, true);
            // mov r0,r5
            ctx.R0 = ctx.R5;
            
            // add r0,r0, #0x0
            uint _v20 = ctx.R5;
            uint _v21 = 0;
            uint _v22 = _v20 + _v21;
            ctx.N = ((int)(_v22) < 0);
            ctx.Z = (_v22 == 0);
            ctx.C = (_v22 < _v20);
            ctx.V = ((((int)(_v20 ^ _v22) & (int)(_v21 ^ _v22))) < 0);
            ctx.R0 = _v22;
            // ldmia r13!, [r1-r3, r4-r7, r15]

            sp = ctx.R13;
            ea = sp;
            ctx.R1 = Memory.Read32(ea);
            ctx.R2 = Memory.Read32(ea + 4);
            ctx.R3 = Memory.Read32(ea + 8);
            ctx.R4 = Memory.Read32(ea + 12);
            ctx.R5 = Memory.Read32(ea + 16);
            ctx.R6 = Memory.Read32(ea + 20);
            ctx.R7 = Memory.Read32(ea + 24);
            // The saved return word is kept separate from R15, and it decides where execution
            // continues.
            uint target2 = Memory.Read32(ea + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 8, false);
            ctx.R13 = sp + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
            // A return to the caller's own address falls through to the state update. Other
            // targets that match a label in this routine jump to that label. An unmatched target
            // inside the routine's range throws. Anything outside the range goes through
            // IndirectJump and then TailJump with the R14 value held before the dispatch.
            if ((target2 & ~1u) != r15)
            {
                uint r14_saved = ctx.R14;
                switch (target2 & ~1u)
                {
                    case 0x207027E: goto L0;
                    case 0x207028E: goto L1;
                    case 0x207029C: goto L2;
                    case 0x20702B0: goto L4;
                    case 0x20702B8: goto L5;
                    case 0x20702CC: goto L7;
                    case 0x20702DC: goto L9;
                    case 0x20702E4: goto L10;
                    default: {
                        if ((target2 & ~1u) >= 0x2070266 && (target2 & ~1u) < 0x20702F8)
                            throw Recomp.JumpError("FUN_02070264", 34013938, target2);
                        Recomp.IndirectJump(ctx, target2);
                        Recomp.TailJump(ctx, r14_saved, r15);
                        break;
                    }
                }
            }
            // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address so the caller
            // continues in the state its return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target2 & 1) << 5), mask: 0xFF);
        }
    }
}
