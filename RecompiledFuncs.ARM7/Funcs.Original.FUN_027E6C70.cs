/*
 * Emulates an ARM7 routine on a RecompContext register file: it saves r4–r6 and lr on the emulated
 * stack, loads two words from fixed addresses, takes the pointer at r0+0x550 into r6 and calls
 * FUN_037FE584. If the halfword at r6+0xCE is already 1 it just calls FUN_037FE598 and returns.
 * Otherwise it sets that halfword to 1, calls FUN_037FE598 and FUN_027E16C8, and may pass the
 * result to FUN_037FCCA0. When either of those yields zero, the halfword is cleared and, if the
 * word at r5+0x154C is nonzero, FUN_038050B8 and FUN_0380506C run. Every call site has a resume
 * label so a pending resume can re-enter mid-routine, and Scheduler.Cycles accumulates timing
 * throughout.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E6C70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E6C70u);
                // Return address with the Thumb bit masked off; the exit path compares the popped
                // lr against it to tell a plain return to the caller from a jump elsewhere.
                var resumeAddress = ctx.R14 & ~1u;
                // When a resume is pending, jump straight to the label matching the recorded
                // address, skipping the prologue because the stack frame is already in place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E6C88u)) goto resume_27e6c88;
                    if (Recomp.TakePendingResume(0x027E6C98u)) goto resume_27e6c98;
                    if (Recomp.TakePendingResume(0x027E6C9Cu)) goto loc_27e6c9c;
                    if (Recomp.TakePendingResume(0x027E6CA8u)) goto resume_27e6ca8;
                    if (Recomp.TakePendingResume(0x027E6CACu)) goto resume_27e6cac;
                    if (Recomp.TakePendingResume(0x027E6CCCu)) goto resume_27e6ccc;
                    if (Recomp.TakePendingResume(0x027E6CECu)) goto resume_27e6cec;
                    if (Recomp.TakePendingResume(0x027E6D10u)) goto resume_27e6d10;
                }
                Scheduler.Cycles += 44;
                Recomp.NoteBlock(ctx, 0x027E6C70u);
                // Pending scheduler events are serviced before any guest work once the cycle count
                // reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E6C70u);
                }
                var old_sp = ctx.R13;
                var stack_sp = old_sp - 16;
                Memory.Write32(stack_sp, ctx.R4);
                Memory.Write32(stack_sp + 4, ctx.R5);
                Memory.Write32(stack_sp + 8, ctx.R6);
                Memory.Write32(stack_sp + 12, ctx.R14);
                // The store cost is reduced by whatever sequential-access saving CPUTiming reports
                // for four consecutive words.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stack_sp, 4);
                ctx.R13 = old_sp - 16;
                // r0 comes from a fixed literal address; only r0+0x550 is used here, and r6 is
                // read before the call below can change r0.
                ctx.R0 = Loads.Word(41839896);
                // mov r4, #0
                ctx.R4 = 0;
                // ldr r6, [r0, #0x550]
                ctx.R6 = Loads.Word(ctx.R0 + 1360);
                // r5 is kept across all calls and serves as the base for the r5+0x88 argument and
                // the r5+0x154C test.
                ctx.R5 = Loads.Word(41839900);
                Scheduler.Cycles += 4;
                // Each call sets lr and registers the return address so an unwind can find this
                // frame; if unwinding is active and TryResumeAt refuses this address, the routine
                // returns at once to let the unwind continue.
                ctx.R14 = 0x027E6C88u;
                Recomp.PushActiveCall(0x027E6C88u);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6C88u)) return;
                resume_27e6c88:
                Scheduler.Cycles += 14;
                // ldrh r1, [r6, #0xce]
                ctx.R1 = Loads.Halfword(ctx.R6 + 206);
                // cmp r1, #1
                var tmp4 = ctx.R1;
                var tmp5 = 1u;
                var tmp6 = tmp4 - tmp5;
                // Full cmp flags: for r1 = 1, tmp6 = 0 gives Z set, C set, N and V clear.
                ctx.N = (int)tmp6 < 0;
                ctx.Z = tmp6 == 0;
                ctx.C = tmp4 >= tmp5;
                ctx.V = (int)((tmp4 ^ tmp5) & (tmp4 ^ tmp6)) < 0;
                // Any value other than 1 at r6+0xCE takes the longer path that marks it 1.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto loc_27e6c9c;
                }
                else
                {
                    Scheduler.Cycles += 4;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E6C98u;
                Recomp.PushActiveCall(0x027E6C98u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6C98u)) return;
                resume_27e6c98:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                // The already-set case skips straight to the shared epilogue.
                goto resume_27e6d10;
                loc_27e6c9c:
                Scheduler.Cycles += 26;
                // mov r1, #1
                ctx.R1 = 1;
                // strh r1, [r6, #0xce]
                Memory.Write16(ctx.R6 + 206, (ushort)ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E6CA8u;
                Recomp.PushActiveCall(0x027E6CA8u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6CA8u)) return;
                resume_27e6ca8:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E6CACu;
                Recomp.PushActiveCall(0x027E6CACu);
                Funcs.FUN_027E16C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6CACu)) return;
                resume_27e6cac:
                Scheduler.Cycles += 12;
                // movs r1, r0
                var tmp9 = ctx.R0;
                // movs sets only N and Z; C and V keep their earlier values.
                ctx.N = (int)tmp9 < 0;
                ctx.Z = tmp9 == 0;
                ctx.R1 = tmp9;
                // moveq r0, r4
                if (ctx.Z == true)
                {
                    // With r4 holding 0, a zero result from FUN_027E16C8 is forced into r0 so the
                    // shared test at resume_27e6ccc takes the clearing path.
                    ctx.R0 = ctx.R4;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_27e6ccc;
                }
                else
                {
                    Scheduler.Cycles += 34;
                }
                // mov r3, #0x1c
                ctx.R3 = 28;
                // add r0, r5, #0x88
                ctx.R0 = ctx.R5 + 136;
                // mov r2, r4
                ctx.R2 = ctx.R4;
                // str r3, [r1]
                Memory.Write32(ctx.R1, ctx.R3);
                // FUN_037FCCA0 receives r0 = r5+0x88, r1 = the nonzero pointer whose first word
                // now holds 28, r2 = 0 and r3 = 28.
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E6CCCu;
                Recomp.PushActiveCall(0x027E6CCCu);
                Funcs.FUN_037FCCA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6CCCu)) return;
                resume_27e6ccc:
                Scheduler.Cycles += 8;
                // cmp r0, #0
                var tmp15 = ctx.R0;
                var tmp16 = 0u;
                var tmp17 = tmp15 - tmp16;
                ctx.N = (int)tmp17 < 0;
                ctx.Z = tmp17 == 0;
                ctx.C = tmp15 >= tmp16;
                ctx.V = (int)((tmp15 ^ tmp16) & (tmp15 ^ tmp17)) < 0;
                // A nonzero r0 leaves the halfword at 1 and exits.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_27e6d10;
                }
                else
                {
                    Scheduler.Cycles += 36;
                }
                // strh r4, [r6, #0xce]
                Memory.Write16(ctx.R6 + 206, (ushort)ctx.R4);
                // add r0, r5, #0x1000
                ctx.R0 = ctx.R5 + 4096;
                // ldr r0, [r0, #0x54c]
                ctx.R0 = Loads.Word(ctx.R0 + 1356);
                // cmp r0, #0
                var tmp20 = ctx.R0;
                var tmp21 = 0u;
                var tmp22 = tmp20 - tmp21;
                ctx.N = (int)tmp22 < 0;
                ctx.Z = tmp22 == 0;
                ctx.C = tmp20 >= tmp21;
                ctx.V = (int)((tmp20 ^ tmp21) & (tmp20 ^ tmp22)) < 0;
                // If the word at r5+0x154C is zero, the routine exits after only clearing the
                // halfword.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_27e6d10;
                }
                else
                {
                    Scheduler.Cycles += 4;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E6CECu;
                Recomp.PushActiveCall(0x027E6CECu);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6CECu)) return;
                resume_27e6cec:
                Scheduler.Cycles += 92;
                // mov r1, #0x80
                ctx.R1 = 128;
                // strh r1, [r0]
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                // mov r1, #0x8
                ctx.R1 = 8;
                // strh r1, [r0, #0x2]
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                // mov r1, #0x16
                ctx.R1 = 22;
                // strh r1, [r0, #0x4]
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                // mov r1, #0x1c
                ctx.R1 = 28;
                // strh r1, [r0, #0x6]
                Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
                // FUN_0380506C gets r0 still pointing at the four halfwords just written (0x80, 8,
                // 0x16, 0x1C at offsets 0, 2, 4, 6), with r1 left at 28.
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E6D10u;
                Recomp.PushActiveCall(0x027E6D10u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E6D10u)) return;
                // Shared epilogue; the do/while(false) lets a normal return break out past the
                // jump dispatch.
                resume_27e6d10:
                do
                {
                    Scheduler.Cycles += 10;
                    // pop {r4, r5, r6, lr}
                    {
                        uint tmp25 = ctx.R13;
                        ctx.R4 = Memory.Read32(tmp25);
                        ctx.R5 = Memory.Read32(tmp25 + 4);
                        ctx.R6 = Memory.Read32(tmp25 + 8);
                        ctx.R14 = Memory.Read32(tmp25 + 12);
                        // Timing mirrors the push: the load cost is reduced by the sequential
                        // saving for the four words.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp25, 4);
                        ctx.R13 = tmp25 + 16;
                    }
                    // bx lr
                    {
                        uint jumpAddress = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress, (jumpAddress & 1) != 0);
                        // A popped lr matching the entry return address is an ordinary return to
                        // the caller.
                        if ((jumpAddress & ~1u) == resumeAddress)
                        {
                            break;
                        }
                        var targetAddress = jumpAddress & ~1u;
                        // A popped lr that lands on one of this routine's labels continues there.
                        switch (targetAddress)
                        {
                            case 0x27E6C9C: goto loc_27e6c9c;
                            case 0x27E6CCC: goto resume_27e6ccc;
                            case 0x27E6D10: goto resume_27e6d10;
                        }
                        // Any other target inside this routine's address range has no label to
                        // land on and is reported as a jump error.
                        if (targetAddress >= 0x027E6C72u && targetAddress <= 0x027E6D17u)
                        {
                            throw Recomp.JumpError("FUN_027E6C70", 0x027E6D14u, jumpAddress);
                        }
                        // Targets outside the routine are dispatched indirectly, then TailJump
                        // reconciles the caller's resume address with this routine's return
                        // address.
                        var callerResumeAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, jumpAddress);
                        Recomp.TailJump(ctx, callerResumeAddress, resumeAddress);
                    }
                } while (false);
                // After a normal return, CPSR bit 5 (mask 0x20) is set from bit 0 of lr, so a
                // Thumb return address switches the state flag.
                ctx.WriteCPSR(ctx.CPSR & 4294967263 | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
