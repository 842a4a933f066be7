using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_020A532C, then FUN_02032D04 with a pointer to a 16-byte stack block. If
            /// FUN_02032D04 returns nonzero, it also calls FUN_020C2B28 with 1. Then, for entries 1
            /// to 3 of the table at 0x0219C9AC, bit 7 of the halfword at offset 0xD8 is set when
            /// FUN_02032D04 returned 0 and cleared otherwise. Returns 0 in r0.
            /// </summary>
            public static void FUN_0203B2F0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203B2F0);
                // Return address without the thumb bit.
                uint _return_target = ctx.R14 & ~1u;
                // A suspended call resumes at the instruction after that call or at the loop head.
                // Each label here must match the address used in its call block.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203B2FA))
                    {
                        goto resume_0x0203B2FA;
                    }
                    if (Recomp.TakePendingResume(0x0203B30E))
                    {
                        goto resume_0x0203B30E;
                    }
                    if (Recomp.TakePendingResume(0x0203B314))
                    {
                        goto resume_0x0203B314;
                    }
                    if (Recomp.TakePendingResume(0x0203B31E))
                    {
                        goto resume_0x0203B31E;
                    }
                    if (Recomp.TakePendingResume(0x0203B326))
                    {
                        goto resume_0x0203B326;
                    }
                    if (Recomp.TakePendingResume(0x0203B32E))
                    {
                        goto resume_0x0203B32E;
                    }
                }
                // 0x0203B2F0 : push {r3, r4, r5, r6, r7, lr}
                Cycles += (CPUTiming.FetchCycles(0x0203B2E0, 5, /* Increasing */ true));
                Recomp.NoteBlock(ctx, 0x0203B2F0);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0203B2F0);
                }
                {
                    // Registers go to ascending addresses from sp-24, r3 lowest and lr highest. sp
                    // moves only after all six stores.
                    uint addr = ctx.R13;
                    Write32(addr - 24, ctx.R3);
                    Write32(addr - 20, ctx.R4);
                    Write32(addr - 16, ctx.R5);
                    Write32(addr - 12, ctx.R6);
                    Write32(addr - 8, ctx.R7);
                    Write32(addr - 4, ctx.R14);
                    Cycles -= (CPUTiming.SequentialSaving(addr - 24, 6, /* Increasing */ true));
                    ctx.R13 = addr - 24;
                }
                // 0x0203B2F2 : sub sp, sp, #0x10
                ctx.R13 = ctx.R13 - (uint)(0x10);
                // 0x0203B2F4 : movs r4, r0
                unchecked
                {
                    // r4 keeps the incoming r0 across the first call, since that call's result
                    // replaces r0.
                    uint op1 = (uint)((int)ctx.R0);
                    uint op2 = (uint)(0);
                    uint result = (uint)(op1 + op2);
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    // Adding zero never carries or overflows, so C and V always end up false.
                    ctx.C = result < op1;
                    ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000) != 0;
                    ctx.R4 = result;
                }
                // 0x0203B2F6 : bl FUN_020A532C
                {
                    Cycles += CPUTiming.JumpCycles(0x020A532C, /* currentThumb */ true);
                    // The return address has bit 0 set to mark Thumb; the active-call and resume
                    // addresses have it cleared.
                    ctx.R14 = 0x0203B2FB;
                    Recomp.PushActiveCall(0x0203B2FA);
                    Funcs.FUN_020A532C(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, execution continues here only if this call site is the
                    // resume target; otherwise it returns so the unwind reaches the caller.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B2FA))
                    {
                        return;
                    }
                }
        resume_0x0203B2FA:
                Cycles += (CPUTiming.FetchCycles(0x0203B2E0, 3, /* Increasing */ true) + CPUTiming.FetchCycles(0x0203B300, 7, /* Increasing */ true));
                // 0x0203B2FA : r1 = sp
                ctx.R1 = ctx.R13;
                // 0x0203B2FC : str r0, [sp, #0x8]
                Write32((uint)(ctx.R13 + 8), ctx.R0);
                // 0x0203B2FE : str r0, [sp]
                Write32((uint)(ctx.R13), ctx.R0);
                // 0x0203B300 : adds r0, r1, #0x0
                unchecked
                {
                    // The stack block now holds the first call's result at [sp] and [sp+8], and
                    // the incoming r0 is stored next at [sp+4] and [sp+12]. r0 points at the block
                    // and r1 is 0 for FUN_02032D04.
                    uint op1 = (uint)(ctx.R1);
                    uint op2 = (uint)(0);
                    uint result = (uint)(op1 + op2);
                    ctx.C = result < op1;
                    ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000) != 0;
                    ctx.R0 = result;
                }
                // 0x0203B302 : movs r1, #0x0
                ctx.R1 = (uint)(0x0);
                // 0x0203B304 : str r4, [sp, #0xc]
                Write32((uint)(ctx.R13 + 12), ctx.R4);
                // 0x0203B306 : str r4, [sp, #0x4]
                Write32((uint)(ctx.R13 + 4), ctx.R4);
                // 0x0203B308 : movs r4, #0x0
                ctx.R4 = (uint)(0x0);
                // r4 starts at 0 and becomes 1 only when FUN_02032D04 returns 0. This movs leaves
                // C and V unchanged.
                ctx.N = (int)(ctx.R4) < 0;
                ctx.Z = ctx.R4 == 0;
                // 0x0203B30A : bl FUN_02032D04
                {
                    Cycles += CPUTiming.JumpCycles(0x02032D04, /* currentThumb */ true);
                    ctx.R14 = 0x0203B30F;
                    Recomp.PushActiveCall(0x0203B30E);
                    Funcs.FUN_02032D04(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B30E))
                    {
                        return;
                    }
                }
        resume_0x0203B30E:
                // 0x0203B30E : cmp r0, #0x0
                Cycles += (CPUTiming.FetchCycles(0x0203B300, 2, /* Increasing */ true));
                // Only Z is updated, because the following branch reads nothing else.
                ctx.Z = ctx.R0 == 0;
                // 0x0203B310 : bne 0x0203B314
                if (!(ctx.Z))
                {
                    Cycles += (CPUTiming.JumpCycles(0x0203B314, /* currentThumb */ true));
                    goto resume_0x0203B314;
                }
                Cycles += (CPUTiming.FetchCycles(0x0203B300, 1, /* Increasing */ true));
                // 0x0203B312 : movs r4, #0x1
                ctx.R4 = (uint)(0x1);

        resume_0x0203B314:
                // 0x0203B314 : cmp r4, #0x0
                Cycles += (CPUTiming.FetchCycles(0x0203B300, 2, /* Increasing */ true));
                // Comparing with zero: C is always true and V always false, so only Z decides the
                // branch.
                ctx.Z = unchecked((uint)(ctx.R4) - (uint)(0x0)) == 0;
                ctx.C = (uint)(ctx.R4) >= (uint)(0x0);
                ctx.V = (((ctx.R4 ^ 0x0) & (ctx.R4 ^ (uint)(ctx.R4 - 0x0))) & 0x80000000) != 0;
                // 0x0203B316 : bne 0x0203B31E
                if (!(ctx.Z))
                {
                    Cycles += (CPUTiming.JumpCycles(0x0203B31E, /* currentThumb */ true));
                    goto resume_0x0203B31E;
                }
                Cycles += (CPUTiming.FetchCycles(0x0203B300, 3, /* Increasing */ true));
                // 0x0203B318 : movs r0, #0x1
                ctx.R0 = (uint)(0x1);
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                // 0x0203B31A : bl FUN_020C2B28
                {
                    // Reached only when r4 is 0, that is, when FUN_02032D04 returned nonzero. r0 =
                    // 1 is the argument.
                    Cycles += CPUTiming.JumpCycles(0x020C2B28, /* currentThumb */ true);
                    ctx.R14 = 0x0203B31F;
                    Recomp.PushActiveCall(0x0203B31E);
                    Funcs.FUN_020C2B28(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203B31E))
                    {
                        return;
                    }
                }

        resume_0x0203B31E:
                Cycles += (CPUTiming.FetchCycles(0x0203B300, 1, /* Increasing */ true) + CPUTiming.FetchCycles(0x0203B320, 3, /* Increasing */ true));
                // 0x0203B31E : movs r6, #0x1
                ctx.R6 = (uint)(0x1);
                // 0x0203B320 : ldr r2, [pc, #0x38]     | r2 = [0x0203B35C]
                Cycles += (CPUTiming.ReadWordCycles(0x0203B35C));
                // The literal-pool word is used as a constant, but the read is still charged in
                // cycles. The table base in r2 stays fixed through the loop, as do r5 = 1 and the
                // mask r0 = 0x80.
                ctx.R2 = (uint)(0x0219C9AC);
                // 0x0203B322 : r5 = r6
                ctx.R5 = (uint)(ctx.R6);
                // 0x0203B324 : movs r0, #0x80
                ctx.R0 = (uint)(0x80);

        // Loop head for r6 = 1, 2, 3, so entry 0 is never touched. Events are polled once per
        // pass, and a resume can land here. r7 becomes 1 if r4 is nonzero and 0 otherwise.
        resume_0x0203B326:
                Cycles += (CPUTiming.FetchCycles(0x0203B320, 3, /* Increasing */ true));
                Recomp.NoteBlock(ctx, 0x0203B326);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0203B326);
                }
                // 0x0203B326 : r7 = r5
                ctx.R7 = (uint)(ctx.R5);
                // 0x0203B328 : cmp r4, #0x0
                ctx.Z = ctx.R4 == 0;
                // 0x0203B32A : bne 0x0203B32E
                if (!(ctx.Z))
                {
                    Cycles += (CPUTiming.JumpCycles(0x0203B32E, /* currentThumb */ true));
                    goto resume_0x0203B32E;
                }
                Cycles += (CPUTiming.FetchCycles(0x0203B320, 1, /* Increasing */ true));
                // 0x0203B32C : movs r7, #0x0
                ctx.R7 = (uint)(0x0);

        // The field address is r2 + r6*0x140 + 0x44 + 0x94, with r6*0x140 built as (r6*4 + r6) <<
        // 6. For r6 = 1: 0x0219C9AC + 0x140 + 0xD8 = 0x0219CBC4. The shifts keep only bit 0 of r7
        // and move it to bit 7. The halfword therefore has bit 7 cleared by the mask and set again
        // only when r7 is 1; other bits are kept. r6 is incremented after r3 is derived, so the
        // store hits the current entry.
        resume_0x0203B32E:
                Cycles += (CPUTiming.FetchCycles(0x0203B320, 9, /* Increasing */ true) + CPUTiming.FetchCycles(0x0203B340, 10, /* Increasing */ true));
                // 0x0203B32E : lsls r1, r6, #0x2
                ctx.R1 = unchecked((uint)(ctx.R6 << 2));
                // 0x0203B330 : adds r1, r6, r1
                ctx.R1 = unchecked((uint)(ctx.R6 + ctx.R1));
                // 0x0203B332 : lsls r1, r1, #0x6
                ctx.R1 = unchecked((uint)(ctx.R1 << 6));
                // 0x0203B334 : adds r3, r2, r1
                ctx.R3 = unchecked((uint)(ctx.R2 + ctx.R1));
                // 0x0203B336 : adds r3, #0x44
                ctx.R3 = unchecked((uint)(ctx.R3 + 0x44));
                // 0x0203B338 : r1 = r3
                ctx.R1 = (uint)(ctx.R3);
                // 0x0203B33A : adds r1, #0x94
                ctx.R1 = unchecked((uint)(ctx.R1 + 0x94));
                // 0x0203B33C : ldrh r1, [r1]
                ctx.R1 = Loads.Halfword(ctx.R1);
                // 0x0203B33E : lsls r7, r7, #0x10
                ctx.R7 = unchecked((uint)(ctx.R7 << 16));
                // 0x0203B340 : lsrs r7, r7, #0x10
                ctx.R7 = (uint)(ctx.R7 >> 16);
                // 0x0203B342 : lsls r7, r7, #0x1F
                ctx.R7 = unchecked((uint)(ctx.R7 << 31));
                // 0x0203B344 : bics r1, r0
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                // 0x0203B346 : lsrs r7, r7, #0x18
                ctx.R7 = (uint)(ctx.R7 >> 24);
                // 0x0203B348 : orrs r1, r7
                ctx.R1 = (uint)(ctx.R1 | ctx.R7);
                // 0x0203B34A : adds r3, #0x94
                ctx.R3 = unchecked((uint)(ctx.R3 + 0x94));
                // 0x0203B34C : adds r6, #0x1
                ctx.R6 = unchecked((uint)(ctx.R6 + 0x1));
                // 0x0203B34E : strh r1, [r3]
                Write16((uint)(ctx.R3), (ushort)ctx.R1);
                // 0x0203B350 : cmp r6, #0x4
                unchecked
                {
                    // The loop repeats while r6 < 4 as a signed compare. blt reads only N and V.
                    uint op1 = (uint)(ctx.R6);
                    uint op2 = (uint)(0x4);
                    uint result = (uint)(op1 - op2);
                    ctx.N = (int)(result) < 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (((op1 ^ op2) & (op1 ^ result)) & 0x80000000) != 0;
                }
                // 0x0203B352 : blt 0x0203B326
                if (ctx.N != ctx.V)
                {
                    Cycles += (CPUTiming.JumpCycles(0x0203B326, /* currentThumb */ true));
                    goto resume_0x0203B326;
                }
                Cycles += (1 + CPUTiming.FetchCycles(0x0203B340, 3, /* Increasing */ true));
                // 0x0203B354 : movs r0, #0x0
                ctx.R0 = (uint)(0x0);
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                // 0x0203B356 : add sp, sp, #0x10
                ctx.R13 = ctx.R13 + (uint)(0x10);
                // 0x0203B358 : pop {r3, r4, r5, r6, r7, pc}
                uint _temp_pc;
                {
                    // Mirror of the entry push: r3..r7 come from ascending addresses, pc from
                    // sp+20, and sp ends 24 higher.
                    uint addr = ctx.R13;
                    ctx.R3 = Read32(addr);
                    ctx.R4 = Read32(addr + 4);
                    ctx.R5 = Read32(addr + 8);
                    ctx.R6 = Read32(addr + 12);
                    ctx.R7 = Read32(addr + 16);
                    _temp_pc = Read32((uint)(addr + 20));
                    Cycles -= (CPUTiming.SequentialSaving(addr, 6, /* Increasing */ false));
                    ctx.R13 = addr + 24;
                    Cycles += (CPUTiming.JumpCycles(_temp_pc, /* currentThumb */ (_temp_pc & 1) != 0));
                    // On a normal return, the popped pc equals the caller's lr with the Thumb bit
                    // stripped.
                    if ((_temp_pc & ~1u) == _return_target)
                    {
                        goto tail_jump;
                    }
                    // A popped pc that matches one of this function's labels continues inside it.
                    switch (_temp_pc & ~1u)
                    {
                        case 0x0203B314:
                            goto resume_0x0203B314;
                        case 0x0203B31E:
                            goto resume_0x0203B31E;
                        case 0x0203B326:
                            goto resume_0x0203B326;
                        case 0x0203B32E:
                            goto resume_0x0203B32E;
                        default:
                        {
                            uint _target = _temp_pc & ~1u;
                            // Any other target inside this function's range has no label to enter,
                            // so it is reported as a jump error.
                            if (_target >= 0x0203B2F2 && _target < 0x0203B360)
                            {
                                throw Recomp.JumpError("FUN_0203B2F0", 0x0203B358, _temp_pc);
                            }
                            // For a target outside this function, the target runs first. TailJump
                            // then reconciles the saved lr with the original return target.
                            uint _saved_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, _temp_pc);
                            Recomp.TailJump(ctx, _saved_lr, _return_target);
                            break;
                        }
                    }
                }
        // CPSR bit 5, the Thumb state bit, is taken from bit 0 of the return address before
        // returning.
        tail_jump:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((_temp_pc & 0x1) << 5), 0xFF);
                return;
            }
        }
    }
}
