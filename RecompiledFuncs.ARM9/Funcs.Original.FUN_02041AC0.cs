/*
 * Fills six consecutive 48-byte slot records from a table of entry pointers and returns how many
 * slots took an entry, minus one. The arguments are r0 to r3 plus a fifth word on the stack: r1
 * and the stacked word are signed upper bounds, r2 is the word table, and r3 picks a row of six
 * indices. A base pointer, read from the word at a fixed address plus 0x1e0, goes through one of
 * two call sequences to yield the slot array. Each slot is then marked empty or filled, and
 * filling one sets up a second record. Guest registers, flags and the guest stack live in ctx, and
 * Scheduler.Cycles is charged per fetch block so pending events are handled at loop heads.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
#pragma warning disable CS1591

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_02041ac0
            public static void FUN_02041AC0(LibRecomp.RecompContext ctx)
            {
                // NoteEntry runs before the resume check, so it runs on a fresh call and on a
                // resumed one alike.
                Recomp.NoteEntry(0x2041ac0);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped link value against it to tell a plain return from a jump to some
                // other address.
                uint returnAddress_4358 = ctx.R14 & ~1u;
                // When a resume is pending, each label where this body can be re-entered (every
                // return point after a call, plus the branch targets) is offered in turn, and the
                // first one taken jumps straight into the middle. That skips the prologue, so the
                // frame already on the guest stack is reused as it stands. When no resume is
                // pending, execution falls through to the normal entry.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2041ae4)) goto local_0x2041ae4;
                    else if (Recomp.TakePendingResume(0x2041af0)) goto local_0x2041af0;
                    else if (Recomp.TakePendingResume(0x2041af2)) goto local_0x2041af2;
                    else if (Recomp.TakePendingResume(0x2041afa)) goto local_0x2041afa;
                    else if (Recomp.TakePendingResume(0x2041b06)) goto local_0x2041b06;
                    else if (Recomp.TakePendingResume(0x2041b10)) goto local_0x2041b10;
                    else if (Recomp.TakePendingResume(0x2041b2c)) goto local_0x2041b2c;
                    else if (Recomp.TakePendingResume(0x2041b3c)) goto local_0x2041b3c;
                    else if (Recomp.TakePendingResume(0x2041b5e)) goto local_0x2041b5e;
                    else if (Recomp.TakePendingResume(0x2041b70)) goto local_0x2041b70;
                    else if (Recomp.TakePendingResume(0x2041b7e)) goto local_0x2041b7e;
                    else if (Recomp.TakePendingResume(0x2041b84)) goto local_0x2041b84;
                    else if (Recomp.TakePendingResume(0x2041b94)) goto local_0x2041b94;
                    else if (Recomp.TakePendingResume(0x2041b9c)) goto local_0x2041b9c;
                    else if (Recomp.TakePendingResume(0x2041ba2)) goto local_0x2041ba2;
                    else if (Recomp.TakePendingResume(0x2041bb4)) goto local_0x2041bb4;
                    else if (Recomp.TakePendingResume(0x2041bc2)) goto local_0x2041bc2;
                    else if (Recomp.TakePendingResume(0x2041bc8)) goto local_0x2041bc8;
                    else if (Recomp.TakePendingResume(0x2041bf2)) goto local_0x2041bf2;
                    else if (Recomp.TakePendingResume(0x2041bf6)) goto local_0x2041bf6;
                    else if (Recomp.TakePendingResume(0x2041bf8)) goto local_0x2041bf8;
                    else if (Recomp.TakePendingResume(0x2041c0e)) goto local_0x2041c0e;
                }
                // The fetch cost is charged per 32-byte-aligned run of code, so the straight-line
                // code before the first call is split at 0x2041ae0 into two charges.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ac0, 16, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ae0, 2, true);
                Recomp.NoteBlock(ctx, 0x2041ac0);
                // Events due by now are handled at this block head. The same check recurs at each
                // loop head, so the six-iteration loops below cannot hold events back for their
                // whole run.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2041ac0);
                // push {r4-r7, lr}
                ulong guest_4384 = (ulong)(ctx.R13);
                // The five registers go to the 20 bytes just below the old SP, lowest register
                // lowest: r4 at SP-20 up to LR at SP-4. The pop at the end reads them back in the
                // same order.
                ulong addr_4384 = (uint)(guest_4384 - 20);
                uint value_4384 = (ctx.R4);
                Memory.Write32((uint)(addr_4384), value_4384);
                uint value_4388 = (ctx.R5);
                Memory.Write32((uint)(addr_4384 + 4), value_4388);
                uint value_4392 = (ctx.R6);
                Memory.Write32((uint)(addr_4384 + 8), value_4392);
                uint value_4396 = (ctx.R7);
                Memory.Write32((uint)(addr_4384 + 12), value_4396);
                uint value_4400 = (ctx.R14);
                Memory.Write32((uint)(addr_4384 + 16), value_4400);
                // The five stores go to consecutive words, so the discount for a sequential burst
                // is subtracted from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(addr_4384), 5, true);
                // SP is lowered only after all five writes, because each store address is computed
                // from the saved guest_4384 value.
                ctx.R13 = (uint)(guest_4384 - 20);
                // sub sp, #0x14
                ulong result_4404;
                // Reserves 20 bytes of locals. The slots hold r1 at [sp], r2 at [sp+4], row*6 at
                // [sp+8], the slot array pointer at [sp+0xc] and the current table byte offset at
                // [sp+0x10]. The 20 saved bytes plus these 20 put the fifth, stacked argument at
                // [sp+0x28].
                uint lhs_4404 = (ctx.R13);
                ulong sub_4404 = (ulong)(lhs_4404) - (ulong)((uint)(20));
                result_4404 = sub_4404;
                ctx.R13 = (uint)(result_4404);
                // ldr r0, [sp, #0x28]
                ulong addr_4408 = (ulong)((ctx.R13) + 40);
                (ctx.R0) = Loads.Word((uint)(addr_4408));
                // ldr r4, [0x02041c14] // =0x0219e1ec
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2041c14);
                (ctx.R4) = 35250668u;
                // str r0, [sp, #0x28]
                ulong addr_4416 = (ulong)((ctx.R13) + 40);
                Memory.Write32((uint)(addr_4416), (ctx.R0));
                // mov r5, #0x1e
                (ctx.R5) = 30u;
                // str r1, [sp]
                ulong addr_4436 = (ulong)((ctx.R13));
                // r1 is needed later as an upper bound, but the register is overwritten for the
                // first call, so it is spilled to [sp].
                Memory.Write32((uint)(addr_4436), (ctx.R1));
                // str r2, [sp, #4]
                ulong addr_4440 = (ulong)((ctx.R13) + 4);
                // r2, the word table base, is spilled to [sp+4] for the same reason. Every table
                // read below reloads it from there.
                Memory.Write32((uint)(addr_4440), (ctx.R2));
                // mov r7, #0
                (ctx.R7) = 0u;
                // ldr r0, [r4]
                (ctx.R0) = Loads.Word((uint)(ctx.R4));
                // lsl r5, r5, #4
                ulong result_4444;
                // 30 << 4 = 480 = 0x1e0. r5 keeps this offset for the three later uses that add it
                // to the word loaded through r4.
                uint shl_4444 = (ctx.R5) << 4;
                result_4444 = shl_4444 & 0x00000000FFFFFFFF;
                (ctx.R5) = (uint)(result_4444);
                // add r0, r0, r5
                ulong result_4448;
                uint lhs_4448 = (ctx.R0);
                ulong add_4448 = (ulong)(lhs_4448) + (ulong)(ctx.R5);
                result_4448 = add_4448 & 0x00000000FFFFFFFF;
                // r0 becomes the word stored at the fixed address plus 0x1e0, the first argument
                // of the call below.
                ctx.R0 = (uint)(result_4448);
                // mov r1, #1
                (ctx.R1) = 1u;
                // mov r2, #0x70
                (ctx.R2) = 112u;
                // add r6, r3, #0
                ulong result_4460; bool borrow_4460, overflow_4460;
                // Copies the row argument r3 into r6 through an add of zero, which also sets C and
                // V the way the guest instruction does. The copy only has to outlive the first
                // call: r6 is taken over for other pointers once row*6 has been saved to [sp+8].
                uint lhs_4460 = (ctx.R3);
                ulong add_4460 = (ulong)(lhs_4460) + (ulong)((uint)(0));
                result_4460 = add_4460;
                borrow_4460 = (add_4460 > 0xFFFFFFFF);
                overflow_4460 = ((ulong)((~(lhs_4460 ^ (uint)(0))) & (lhs_4460 ^ (uint)(result_4460))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4460;
                ctx.V = overflow_4460;
                ctx.R6 = (uint)(result_4460);
                // mvn r7, r7
                ulong result_4464;
                // Bitwise NOT of zero gives 0xFFFFFFFF, i.e. -1, as the start of the return
                // counter. That start is why the function returns the count of handled slots minus
                // one.
                uint val_4464 = (ctx.R7);
                ulong mvn_4464 = ~(ulong)(val_4464) & 0xFFFFFFFF;
                result_4464 = mvn_4464;
                ctx.N = (int)(result_4464) < 0;
                ctx.Z = (uint)(result_4464) == 0;
                (ctx.R7) = (uint)(result_4464);
                // bl 0x206a5fc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a5fc, true);
                // The link register is set to the return label with bit 0 set, marking a Thumb
                // return. The epilogue of the callee, or an unwind, resumes at that address.
                ctx.R14 = 0x2041ae4u + 1;
                // Every call is bracketed by PushActiveCall and PopActiveCall with its return
                // address. If the callee leaves the runtime unwinding, TryResumeAt decides whether
                // execution continues at the label below; otherwise this method returns at once.
                Recomp.PushActiveCall(0x2041ae4);
                Funcs.FUN_0206A5FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041ae4)) return;
                local_0x2041ae4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ae0, 3, true);
                // cmp r0, #0
                ulong result_4484;
                // Tests the result of FUN_0206A5FC for zero. Only Z is written because the branch
                // below reads nothing else.
                uint lhs_4484 = (ctx.R0);
                ulong sub_4484 = (ulong)(lhs_4484) - (ulong)(0);
                result_4484 = sub_4484;
                ctx.Z = (uint)(result_4484) == 0;
                // ldr r0, [r4]
                (ctx.R0) = Loads.Word((uint)(ctx.R4));
                // beq 0x2041af2
                if (ctx.Z)
                {
                    // The word behind r4 has already been reloaded into r0, so both paths start
                    // from it. The zero path at 0x2041af2 calls FUN_0206A638 with r1 = 0 and then
                    // FUN_0206BF14.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041af2, true);
                    goto local_0x2041af2;
                }
                // Nonzero path: FUN_0206BF90 is called on base + 0x1e0, and its r0 result becomes
                // the slot array pointer.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ae0, 3, true);
                // add r0, r0, r5
                ulong result_4496; bool borrow_4496, overflow_4496;
                // Computes base + 0x1e0 with all four flags set, as the flag-setting Thumb add
                // does.
                uint lhs_4496 = (ctx.R0);
                ulong add_4496 = (ulong)(lhs_4496) + (ulong)(ctx.R5);
                result_4496 = add_4496;
                borrow_4496 = (add_4496 > 0xFFFFFFFF);
                overflow_4496 = ((ulong)((~(lhs_4496 ^ (uint)(ctx.R5))) & (lhs_4496 ^ (uint)(result_4496))) >> 31 & 0x1) != 0;
                ctx.N = (int)(result_4496) < 0;
                ctx.Z = (uint)(result_4496) == 0;
                ctx.C = borrow_4496;
                ctx.V = overflow_4496;
                ctx.R0 = (uint)(result_4496);
                // bl 0x206bf90
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
                // Whatever FUN_0206BF90 leaves in r0 is stored at [sp+0xc] after the branch below.
                ctx.R14 = 0x2041af0u + 1;
                Recomp.PushActiveCall(0x2041af0);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041af0)) return;
                local_0x2041af0:
                // b 0x2041b06
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ae0, 1, true);
                // Skips the zero path. Both paths meet at 0x2041b06 with the slot array pointer in
                // r0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b06, true);
                goto local_0x2041b06;
                // Zero path, reached when FUN_0206A5FC returned 0. At this point r0 already holds
                // the word reloaded through r4.
                local_0x2041af2:
                // add r0, r0, r5
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ae0, 4, true);
                ulong result_4508; bool borrow_4508, overflow_4508;
                // Forms base + 0x1e0 again as the first argument to FUN_0206A638.
                uint lhs_4508 = (ctx.R0);
                ulong add_4508 = (ulong)(lhs_4508) + (ulong)(ctx.R5);
                result_4508 = add_4508;
                borrow_4508 = (add_4508 > 0xFFFFFFFF);
                overflow_4508 = ((ulong)((~(lhs_4508 ^ (uint)(ctx.R5))) & (lhs_4508 ^ (uint)(result_4508))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4508;
                ctx.V = overflow_4508;
                ctx.R0 = (uint)(result_4508);
                // mov r1, #0
                (ctx.R1) = 0u;
                // The flag-setting move of zero leaves N clear and Z set.
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                // bl 0x206a638
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                // First of the two calls on the zero path: FUN_0206A638(base + 0x1e0, 0).
                ctx.R14 = 0x2041afau + 1;
                Recomp.PushActiveCall(0x2041afa);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041afa)) return;
                local_0x2041afa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ae0, 3, true);
                // The charge crosses into the 0x2041b00 block after the return.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b00, 3, true);
                // ldr r0, [r4]
                (ctx.R0) = Loads.Word((uint)(ctx.R4));
                // mov r1, #1
                (ctx.R1) = 1u;
                // add r0, r0, r5
                ulong result_4524; bool borrow_4524, overflow_4524;
                // r0 was replaced by the call, so the base is read again through r4, which is
                // still the fixed address, and 0x1e0 is added from r5.
                uint lhs_4524 = (ctx.R0);
                ulong add_4524 = (ulong)(lhs_4524) + (ulong)(ctx.R5);
                result_4524 = add_4524;
                borrow_4524 = (add_4524 > 0xFFFFFFFF);
                overflow_4524 = ((ulong)((~(lhs_4524 ^ (uint)(ctx.R5))) & (lhs_4524 ^ (uint)(result_4524))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4524;
                ctx.V = overflow_4524;
                ctx.R0 = (uint)(result_4524);
                // mov r2, #0x70
                (ctx.R2) = 112u;
                // The flags follow the guest's flag-setting move of 0x70 (positive and nonzero).
                ctx.N = (int)(ctx.R2) < 0;
                ctx.Z = (ctx.R2) == 0;
                // bl 0x206bf14
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf14, true);
                // FUN_0206BF14 gets the same three arguments the first call got (base + 0x1e0, 1,
                // 0x70). Its r0 becomes the slot array pointer.
                ctx.R14 = 0x2041b06u + 1;
                Recomp.PushActiveCall(0x2041b06);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041b06)) return;
                local_0x2041b06:
                // str r0, [sp, #0xc]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b00, 5, true);
                // Both paths merge here. The slot array pointer from FUN_0206BF90 or FUN_0206BF14
                // is saved at [sp+0xc], because r0 is reused right away.
                ulong addr_4536 = (ulong)((ctx.R13) + 12);
                Memory.Write32((uint)(addr_4536), (ctx.R0));
                // mov r0, #6
                (ctx.R0) = 6u;
                // mul r0, r6, r0
                ulong result_4540;
                // Row times six gives the first table index of this row; for example, r3 = 2 gives
                // 12. Only the low 32 bits are kept.
                ulong mul_4540 = (ulong)(ctx.R6) * (ulong)(ctx.R0);
                result_4540 = mul_4540 & 0x00000000FFFFFFFF;
                (ctx.R0) = (uint)(result_4540);
                // mov r4, #0
                (ctx.R4) = 0u;
                // str r0, [sp, #8]
                ulong addr_4544 = (ulong)((ctx.R13) + 8);
                // r6 is reused later for other pointers, so [sp+8] becomes the only copy of row*6.
                // The loop counter r4 starts at 0 just before this store, replacing the fixed
                // address that r4 held.
                Memory.Write32((uint)(addr_4544), (ctx.R0));
                // Outer loop over slot i = r4, from 0 through 5. Each pass ends at 0x2041bf8, or
                // at 0x2041bf6 first when the slot took an entry.
                local_0x2041b10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b00, 5, true);
                Recomp.NoteBlock(ctx, 0x2041b10);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2041b10);
                // ldr r0, [sp, #8]
                ulong addr_4548 = (ulong)((ctx.R13) + 8);
                (ctx.R0) = Loads.Word((uint)(addr_4548));
                // add r1, r4, r0
                ulong result_4556;
                // Table index k = row*6 + i. For row 2 the six passes use k = 12 through 17.
                uint lhs_4556 = (ctx.R4);
                ulong add_4556 = (ulong)(lhs_4556) + (ulong)(ctx.R0);
                result_4556 = add_4556 & 0x00000000FFFFFFFF;
                (ctx.R1) = (uint)(result_4556);
                // ldr r0, [sp, #0x28]
                ulong addr_4560 = (ulong)((ctx.R13) + 40);
                (ctx.R0) = Loads.Word((uint)(addr_4560));
                // cmp r0, r1
                ulong result_4564;
                // Signed compare of the stacked fifth argument against k. When that argument is
                // less than k, the slot is treated as empty. Example: argument 13 with k = 14
                // takes the branch to 0x2041b2c.
                uint lhs_4564 = (ctx.R0);
                ulong sub_4564 = (ulong)(lhs_4564) - (ulong)(ctx.R1);
                result_4564 = sub_4564;
                ctx.N = (int)(result_4564) < 0;
                ctx.V = ((ulong)((lhs_4564 ^ (uint)(ctx.R1)) & (lhs_4564 ^ (uint)(result_4564))) >> 31 & 0x1) != 0;
                // blt 0x2041b2c
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b2c, true);
                    goto local_0x2041b2c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b00, 3, true);
                // ldr r0, [sp]
                ulong addr_4576 = (ulong)((ctx.R13));
                (ctx.R0) = Loads.Word((uint)(addr_4576));
                // cmp r1, r0
                ulong result_4580;
                // Second signed bound: k greater than the spilled r1 argument also marks the slot
                // empty. Example: r1 = 14 on row 2 accepts k = 12, 13 and 14 and rejects 15, 16
                // and 17.
                uint lhs_4580 = (ctx.R1);
                ulong sub_4580 = (ulong)(lhs_4580) - (ulong)(ctx.R0);
                result_4580 = sub_4580;
                ctx.N = (int)(result_4580) < 0;
                ctx.Z = (uint)(result_4580) == 0;
                ctx.V = ((ulong)((lhs_4580 ^ (uint)(ctx.R0)) & (lhs_4580 ^ (uint)(result_4580))) >> 31 & 0x1) != 0;
                // bgt 0x2041b2c
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b2c, true);
                    goto local_0x2041b2c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b20, 6, true);
                // lsl r0, r1, #2
                ulong result_4592;
                // k*4 is the byte offset of the table word. It is saved at [sp+0x10] because the
                // filled-slot path reads the same entry again after several calls.
                uint shl_4592 = (ctx.R1) << 2;
                result_4592 = shl_4592 & 0x00000000FFFFFFFF;
                (ctx.R0) = (uint)(result_4592);
                // ldr r1, [sp, #4]
                ulong addr_4596 = (ulong)((ctx.R13) + 4);
                (ctx.R1) = Loads.Word((uint)(addr_4596));
                // str r0, [sp, #0x10]
                ulong addr_4600 = (ulong)((ctx.R13) + 16);
                Memory.Write32((uint)(addr_4600), (ctx.R0));
                // ldr r0, [r1, r0]
                ulong addr_4604 = (ulong)((ctx.R1) + (ctx.R0));
                (ctx.R0) = Loads.Word((uint)(addr_4604));
                // cmp r0, #0
                ulong result_4612;
                // A zero table word falls through into the empty-slot code below. A nonzero one
                // goes to the filled-slot path.
                uint lhs_4612 = (ctx.R0);
                ulong sub_4612 = (ulong)(lhs_4612) - (ulong)(0);
                result_4612 = sub_4612;
                ctx.Z = (uint)(result_4612) == 0;
                // bne 0x2041b3c
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b3c, true);
                    goto local_0x2041b3c;
                }
                // Empty slot: the word at +0x10 of slot record i is set to 1. This path jumps past
                // the counter increment, so empty slots do not count toward the return value.
                local_0x2041b2c:
                // mov r0, #0x30
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b20, 8, true);
                (ctx.R0) = 48u;
                // mov r1, r4
                (ctx.R1) = (ctx.R4);
                // mul r1, r0, r1
                ulong result_4624;
                // Record i starts at the slot array pointer plus 48*i. For example, i = 3 gives an
                // offset of 144 (0x90), so the store lands at array + 0xa0.
                ulong mul_4624 = (ulong)(ctx.R0) * (ulong)(ctx.R1);
                result_4624 = mul_4624 & 0x00000000FFFFFFFF;
                (ctx.R1) = (uint)(result_4624);
                // ldr r0, [sp, #0xc]
                ulong addr_4632 = (ulong)((ctx.R13) + 12);
                (ctx.R0) = Loads.Word((uint)(addr_4632));
                // mov r2, #1
                (ctx.R2) = 1u;
                // add r0, r0, r1
                ulong result_4640;
                uint lhs_4640 = (ctx.R0);
                ulong add_4640 = (ulong)(lhs_4640) + (ulong)(ctx.R1);
                result_4640 = add_4640 & 0x00000000FFFFFFFF;
                ctx.R0 = (uint)(result_4640);
                // str r2, [r0, #0x10]
                ulong addr_4648 = (ulong)((ctx.R0) + 16);
                Memory.Write32((uint)(addr_4648), (ctx.R2));
                // b 0x2041bf8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2041bf8, true);
                // Jumps to 0x2041bf8, past the r7 increment at 0x2041bf6.
                goto local_0x2041bf8;
                // Filled slot: r5 is set to record i and its +0x10 word is cleared. The 0x1e0
                // offset held in r5 is no longer needed, because the post-loop code rebuilds it.
                local_0x2041b3c:
                // mov r0, #0x30
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b20, 2, true);
                // The fetch charge is split across the 0x2041b20 and 0x2041b40 blocks.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b40, 12, true);
                (ctx.R0) = 48u;
                // mov r1, r4
                (ctx.R1) = (ctx.R4);
                // mul r1, r0, r1
                ulong result_4656;
                // r5 = array + 48*i, the same address the empty-slot path writes.
                ulong mul_4656 = (ulong)(ctx.R0) * (ulong)(ctx.R1);
                result_4656 = mul_4656 & 0x00000000FFFFFFFF;
                (ctx.R1) = (uint)(result_4656);
                // ldr r0, [sp, #0xc]
                ulong addr_4664 = (ulong)((ctx.R13) + 12);
                (ctx.R0) = Loads.Word((uint)(addr_4664));
                // add r5, r0, r1
                ulong result_4672;
                uint lhs_4672 = (ctx.R0);
                ulong add_4672 = (ulong)(lhs_4672) + (ulong)(ctx.R1);
                result_4672 = add_4672 & 0x00000000FFFFFFFF;
                (ctx.R5) = (uint)(result_4672);
                // mov r0, #0
                (ctx.R0) = 0u;
                // str r0, [r5, #0x10]
                ulong addr_4676 = (ulong)((ctx.R5) + 16);
                // Stores 0 at +0x10 of the slot, where the empty-slot path stores 1.
                Memory.Write32((uint)(addr_4676), (ctx.R0));
                // ldr r1, [sp, #4]
                ulong addr_4680 = (ulong)((ctx.R13) + 4);
                (ctx.R1) = Loads.Word((uint)(addr_4680));
                // ldr r0, [sp, #0x10]
                ulong addr_4684 = (ulong)((ctx.R13) + 16);
                (ctx.R0) = Loads.Word((uint)(addr_4684));
                // ldr r1, [r1, r0]
                ulong addr_4688 = (ulong)((ctx.R1) + (ctx.R0));
                (ctx.R1) = Loads.Word((uint)(addr_4688));
                // mov r0, #0x11
                (ctx.R0) = 17u;
                // ldrsb r0, [r1, r0]
                ulong addr_4692 = (ulong)((ctx.R1) + (ctx.R0));
                (ctx.R0) = (uint)(((sbyte)Memory.Read8((uint)(addr_4692))));
                // cmp r0, #1
                ulong result_4700;
                // The byte at entry + 0x11 is read sign-extended, so a stored 0xff compares as -1.
                // Only a value of exactly 1 takes the path that follows; any other value goes to
                // 0x2041b9c.
                uint lhs_4700 = (ctx.R0);
                ulong sub_4700 = (ulong)(lhs_4700) - (ulong)(1);
                result_4700 = sub_4700;
                ctx.Z = (uint)(result_4700) == 0;
                // bne 0x2041b9c
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b9c, true);
                    goto local_0x2041b9c;
                }
                // Byte-equals-1 path: FUN_0206BF90 is called on the slot record, and r5 is
                // replaced with its result for the rest of this path.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b40, 3, true);
                // add r0, r5, #0
                ulong result_4712; bool borrow_4712, overflow_4712;
                // An add of zero copies r5 into r0 and sets all flags, like the guest's
                // flag-setting add.
                uint lhs_4712 = (ctx.R5);
                ulong add_4712 = (ulong)(lhs_4712) + (ulong)((uint)(0));
                result_4712 = add_4712;
                borrow_4712 = (add_4712 > 0xFFFFFFFF);
                overflow_4712 = ((ulong)((~(lhs_4712 ^ (uint)(0))) & (lhs_4712 ^ (uint)(result_4712))) >> 31 & 0x1) != 0;
                ctx.N = (int)(result_4712) < 0;
                ctx.Z = (uint)(result_4712) == 0;
                ctx.C = borrow_4712;
                ctx.V = overflow_4712;
                ctx.R0 = (uint)(result_4712);
                // bl 0x206bf90
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
                // After this call, r5 holds the pointer FUN_0206BF90 returned, not the slot
                // record.
                ctx.R14 = 0x2041b5eu + 1;
                Recomp.PushActiveCall(0x2041b5e);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041b5e)) return;
                local_0x2041b5e:
                // mov r5, r0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b40, 1, true);
                // The fetch charge crosses from the 0x2041b40 block into 0x2041b60.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b60, 3, true);
                (ctx.R5) = (ctx.R0);
                // ldr r0, [r5, #0x68]
                ulong addr_4716 = (ulong)((ctx.R5) + 104);
                (ctx.R0) = Loads.Word((uint)(addr_4716));
                // cmp r0, #0x16
                ulong result_4720;
                // When the word at +0x68 of that record is already 22, both FUN_0206A638 calls and
                // the store are skipped.
                uint lhs_4720 = (ctx.R0);
                ulong sub_4720 = (ulong)(lhs_4720) - (ulong)(22);
                result_4720 = sub_4720;
                ctx.Z = (uint)(result_4720) == 0;
                // beq 0x2041b7e
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b7e, true);
                    goto local_0x2041b7e;
                }
                // Otherwise FUN_0206A638 is called on record + 0x60 with 0, then 22 is stored at
                // +0x68, then the same call is made with 1. The store sits between the two calls.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b60, 5, true);
                // mov r0, r5
                (ctx.R0) = (ctx.R5);
                // add r0, #0x60
                ulong result_4732; bool borrow_4732, overflow_4732;
                // record + 0x60 is the first argument to both FUN_0206A638 calls, and it is
                // rebuilt before each because r0 does not survive a call.
                uint lhs_4732 = (ctx.R0);
                ulong add_4732 = (ulong)(lhs_4732) + (ulong)((uint)(96));
                result_4732 = add_4732;
                borrow_4732 = (add_4732 > 0xFFFFFFFF);
                overflow_4732 = ((ulong)((~(lhs_4732 ^ (uint)(96))) & (lhs_4732 ^ (uint)(result_4732))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4732;
                ctx.V = overflow_4732;
                ctx.R0 = (uint)(result_4732);
                // mov r1, #0
                (ctx.R1) = 0u;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                // bl 0x206a638
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                // FUN_0206A638(record + 0x60, 0) runs before the +0x68 word changes.
                ctx.R14 = 0x2041b70u + 1;
                Recomp.PushActiveCall(0x2041b70);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041b70)) return;
                local_0x2041b70:
                // mov r0, #0x16
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b60, 7, true);
                (ctx.R0) = 22u;
                // str r0, [r5, #0x68]
                ulong addr_4756 = (ulong)((ctx.R5) + 104);
                // Writes 22 to +0x68, so a later pass over the same record finds 22 and skips both
                // calls.
                Memory.Write32((uint)(addr_4756), (ctx.R0));
                // mov r0, r5
                (ctx.R0) = (ctx.R5);
                // add r0, #0x60
                ulong result_4760; bool borrow_4760, overflow_4760;
                uint lhs_4760 = (ctx.R0);
                ulong add_4760 = (ulong)(lhs_4760) + (ulong)((uint)(96));
                result_4760 = add_4760;
                borrow_4760 = (add_4760 > 0xFFFFFFFF);
                overflow_4760 = ((ulong)((~(lhs_4760 ^ (uint)(96))) & (lhs_4760 ^ (uint)(result_4760))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4760;
                ctx.V = overflow_4760;
                ctx.R0 = (uint)(result_4760);
                // mov r1, #1
                (ctx.R1) = 1u;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                // bl 0x206a638
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                // FUN_0206A638(record + 0x60, 1) runs after the store.
                ctx.R14 = 0x2041b7eu + 1;
                Recomp.PushActiveCall(0x2041b7e);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041b7e)) return;
                // Inner loop setup: r1 is sub-record j from 0, r0 holds the value 1 to store, and
                // r2 holds the stride of 48.
                local_0x2041b7e:
                // mov r1, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b60, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b80, 2, true);
                (ctx.R1) = 0u;
                // mov r0, #1
                (ctx.R0) = 1u;
                // mov r2, #0x30
                (ctx.R2) = 48u;
                // Inner loop over sub-records of the r5 record, j = r1 from 0 through 5.
                local_0x2041b84:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b80, 2, true);
                Recomp.NoteBlock(ctx, 0x2041b84);
                // Events are checked on every inner iteration as well.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2041b84);
                // cmp r1, #2
                ulong result_4772;
                // Sub-records 2 and 3 are skipped, so 1 is written only to sub-records 0, 1, 4 and
                // 5.
                uint lhs_4772 = (ctx.R1);
                ulong sub_4772 = (ulong)(lhs_4772) - (ulong)(2);
                result_4772 = sub_4772;
                ctx.Z = (uint)(result_4772) == 0;
                // beq 0x2041b94
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b94, true);
                    goto local_0x2041b94;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b80, 2, true);
                // cmp r1, #3
                ulong result_4776;
                uint lhs_4776 = (ctx.R1);
                ulong sub_4776 = (ulong)(lhs_4776) - (ulong)(3);
                result_4776 = sub_4776;
                ctx.Z = (uint)(result_4776) == 0;
                // beq 0x2041b94
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b94, true);
                    goto local_0x2041b94;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b80, 4, true);
                // mov r3, r1
                (ctx.R3) = (ctx.R1);
                // mul r3, r2, r3
                ulong result_4780;
                // The target is r5 + 48*j + 0x10. For example, j = 4 writes r5 + 0xd0.
                ulong mul_4780 = (ulong)(ctx.R2) * (ulong)(ctx.R3);
                result_4780 = mul_4780 & 0x00000000FFFFFFFF;
                (ctx.R3) = (uint)(result_4780);
                // add r3, r5, r3
                ulong result_4782;
                uint lhs_4782 = (ctx.R5);
                ulong add_4782 = (ulong)(lhs_4782) + (ulong)(ctx.R3);
                result_4782 = add_4782 & 0x00000000FFFFFFFF;
                (ctx.R3) = (uint)(result_4782);
                // str r0, [r3, #0x10]
                ulong addr_4784 = (ulong)((ctx.R3) + 16);
                Memory.Write32((uint)(addr_4784), (ctx.R0));
                // Advances j. Both the skip cases and the store reach this step.
                local_0x2041b94:
                // add r1, #1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b80, 3, true);
                ulong result_4786;
                uint lhs_4786 = (ctx.R1);
                ulong add_4786 = (ulong)(lhs_4786) + (ulong)((uint)(1));
                result_4786 = add_4786 & 0x00000000FFFFFFFF;
                ctx.R1 = (uint)(result_4786);
                // cmp r1, #6
                ulong result_4788;
                // The signed compare loops while j < 6.
                uint lhs_4788 = (ctx.R1);
                ulong sub_4788 = (ulong)(lhs_4788) - (ulong)((uint)(6));
                result_4788 = sub_4788;
                ctx.N = (int)(result_4788) < 0;
                ctx.V = ((ulong)((lhs_4788 ^ (uint)(6)) & (lhs_4788 ^ (uint)(result_4788))) >> 31 & 0x1) != 0;
                // blt 0x2041b84
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b84, true);
                    goto local_0x2041b84;
                }
                // b 0x2041bf6
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b80, 1, true);
                // Leaves the inner loop through 0x2041bf6, so this slot adds one to the return
                // counter.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2041bf6, true);
                goto local_0x2041bf6;
                // Path for a byte other than 1. r5 stays as the slot record, and FUN_0206BF90's
                // result goes to r6.
                local_0x2041b9c:
                // add r0, r5, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041b80, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ba0, 1, true);
                ulong result_4790; bool borrow_4790, overflow_4790;
                // Copies the slot record into r0 with flags set, as the argument to FUN_0206BF90.
                uint lhs_4790 = (ctx.R5);
                ulong add_4790 = (ulong)(lhs_4790) + (ulong)((uint)(0));
                result_4790 = add_4790;
                borrow_4790 = (add_4790 > 0xFFFFFFFF);
                overflow_4790 = ((ulong)((~(lhs_4790 ^ (uint)(0))) & (lhs_4790 ^ (uint)(result_4790))) >> 31 & 0x1) != 0;
                ctx.N = (int)(result_4790) < 0;
                ctx.Z = (uint)(result_4790) == 0;
                ctx.C = borrow_4790;
                ctx.V = overflow_4790;
                ctx.R0 = (uint)(result_4790);
                // bl 0x206bf90
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
                // r6 receives the returned pointer. The row argument that r6 held at entry is not
                // needed, because [sp+8] has row*6.
                ctx.R14 = 0x2041ba2u + 1;
                Recomp.PushActiveCall(0x2041ba2);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041ba2)) return;
                local_0x2041ba2:
                // mov r6, r0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ba0, 4, true);
                (ctx.R6) = (ctx.R0);
                // ldr r0, [r6, #0x68]
                ulong addr_4792 = (ulong)((ctx.R6) + 104);
                (ctx.R0) = Loads.Word((uint)(addr_4792));
                // cmp r0, #1
                ulong result_4794;
                // Same scheme as the byte-equals-1 path, but with 1 instead of 22. When +0x68
                // already holds 1, the calls and the store are skipped.
                uint lhs_4794 = (ctx.R0);
                ulong sub_4794 = (ulong)(lhs_4794) - (ulong)(1);
                result_4794 = sub_4794;
                ctx.Z = (uint)(result_4794) == 0;
                // beq 0x2041bc2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041bc2, true);
                    goto local_0x2041bc2;
                }
                // Calls FUN_0206A638(record + 0x60, 0), then stores 1 at +0x68, then calls it
                // again with 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ba0, 5, true);
                // mov r0, r6
                (ctx.R0) = (ctx.R6);
                // add r0, #0x60
                ulong result_4796; bool borrow_4796, overflow_4796;
                uint lhs_4796 = (ctx.R0);
                ulong add_4796 = (ulong)(lhs_4796) + (ulong)((uint)(96));
                result_4796 = add_4796;
                borrow_4796 = (add_4796 > 0xFFFFFFFF);
                overflow_4796 = ((ulong)((~(lhs_4796 ^ (uint)(96))) & (lhs_4796 ^ (uint)(result_4796))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4796;
                ctx.V = overflow_4796;
                ctx.R0 = (uint)(result_4796);
                // mov r1, #0
                (ctx.R1) = 0u;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                // bl 0x206a638
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                // First call, with r1 = 0, before the marker is written.
                ctx.R14 = 0x2041bb4u + 1;
                Recomp.PushActiveCall(0x2041bb4);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041bb4)) return;
                local_0x2041bb4:
                // mov r0, #1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041ba0, 6, true);
                // The fetch charge crosses into the 0x2041bc0 block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041bc0, 1, true);
                (ctx.R0) = 1u;
                // str r0, [r6, #0x68]
                ulong addr_4798 = (ulong)((ctx.R6) + 104);
                // Writes 1 to +0x68 of the r6 record, so the two calls are skipped when that
                // record is seen again with this value.
                Memory.Write32((uint)(addr_4798), (ctx.R0));
                // mov r0, r6
                (ctx.R0) = (ctx.R6);
                // add r0, #0x60
                ulong result_4800; bool borrow_4800, overflow_4800;
                uint lhs_4800 = (ctx.R0);
                ulong add_4800 = (ulong)(lhs_4800) + (ulong)((uint)(96));
                result_4800 = add_4800;
                borrow_4800 = (add_4800 > 0xFFFFFFFF);
                overflow_4800 = ((ulong)((~(lhs_4800 ^ (uint)(96))) & (lhs_4800 ^ (uint)(result_4800))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4800;
                ctx.V = overflow_4800;
                ctx.R0 = (uint)(result_4800);
                // mov r1, #1
                (ctx.R1) = 1u;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                // bl 0x206a638
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                // Second call, with r1 = 1, after the store.
                ctx.R14 = 0x2041bc2u + 1;
                Recomp.PushActiveCall(0x2041bc2);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041bc2)) return;
                // Clears the +0x10 word in all six sub-records of the r6 record. r0 = 0 is the
                // stored value, and r3 = 48 is the stride.
                local_0x2041bc2:
                // mov r1, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041bc0, 3, true);
                (ctx.R1) = 0u;
                // mov r0, r1
                (ctx.R0) = (ctx.R1);
                // mov r3, #0x30
                (ctx.R3) = 48u;
                // Loop head for the clearing loop. r1 counts j, and the events check runs each
                // pass.
                local_0x2041bc8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041bc0, 7, true);
                Recomp.NoteBlock(ctx, 0x2041bc8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2041bc8);
                // mov r2, r1
                (ctx.R2) = (ctx.R1);
                // mul r2, r3, r2
                ulong result_4802;
                // The address is formed from j before the increment below, so the stores cover j =
                // 0 through 5.
                ulong mul_4802 = (ulong)(ctx.R3) * (ulong)(ctx.R2);
                result_4802 = mul_4802 & 0x00000000FFFFFFFF;
                (ctx.R2) = (uint)(result_4802);
                // add r2, r6, r2
                ulong result_4804;
                uint lhs_4804 = (ctx.R6);
                ulong add_4804 = (ulong)(lhs_4804) + (ulong)(ctx.R2);
                result_4804 = add_4804 & 0x00000000FFFFFFFF;
                (ctx.R2) = (uint)(result_4804);
                // add r1, #1
                ulong result_4806;
                // j is incremented before the store and before the compare. The loop exits once r1
                // reaches 6, after six stores.
                uint lhs_4806 = (ctx.R1);
                ulong add_4806 = (ulong)(lhs_4806) + (ulong)((uint)(1));
                result_4806 = add_4806 & 0x00000000FFFFFFFF;
                (ctx.R1) = (uint)(result_4806);
                // str r0, [r2, #0x10]
                ulong addr_4808 = (ulong)((ctx.R2) + 16);
                Memory.Write32((uint)(addr_4808), (ctx.R0));
                // cmp r1, #6
                ulong result_4810;
                uint lhs_4810 = (ctx.R1);
                ulong sub_4810 = (ulong)(lhs_4810) - (ulong)((uint)(6));
                result_4810 = sub_4810;
                ctx.N = (int)(result_4810) < 0;
                ctx.V = ((ulong)((lhs_4810 ^ (uint)(6)) & (lhs_4810 ^ (uint)(result_4810))) >> 31 & 0x1) != 0;
                // blt 0x2041bc8
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041bc8, true);
                    goto local_0x2041bc8;
                }
                // Reloads the table entry through [sp+4] plus the saved byte offset at [sp+0x10]
                // into r6. r1 and r0 were reused and r6 was replaced, so the saved values are the
                // only way back to the entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041bc0, 5, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041be0, 9, true);
                // ldr r1, [sp, #4]
                ulong addr_4812 = (ulong)((ctx.R13) + 4);
                (ctx.R1) = Loads.Word((uint)(addr_4812));
                // ldr r0, [sp, #0x10]
                ulong addr_4814 = (ulong)((ctx.R13) + 16);
                (ctx.R0) = Loads.Word((uint)(addr_4814));
                // ldr r6, [r1, r0]
                ulong addr_4816 = (ulong)((ctx.R1) + (ctx.R0));
                (ctx.R6) = Loads.Word((uint)(addr_4816));
                // ldr r0, [r6]
                (ctx.R0) = Loads.Word((uint)(ctx.R6));
                // str r0, [r5, #0x20]
                ulong addr_4818 = (ulong)((ctx.R5) + 32);
                // Copies the first four words of the entry (offsets 0, 4, 8 and 12) into the slot
                // record at +0x20 through +0x2c, one word at a time through r0.
                Memory.Write32((uint)(addr_4818), (ctx.R0));
                // ldr r0, [r6, #4]
                ulong addr_4820 = (ulong)((ctx.R6) + 4);
                (ctx.R0) = Loads.Word((uint)(addr_4820));
                // str r0, [r5, #0x24]
                ulong addr_4822 = (ulong)((ctx.R5) + 36);
                Memory.Write32((uint)(addr_4822), (ctx.R0));
                // ldr r0, [r6, #8]
                ulong addr_4824 = (ulong)((ctx.R6) + 8);
                (ctx.R0) = Loads.Word((uint)(addr_4824));
                // str r0, [r5, #0x28]
                ulong addr_4826 = (ulong)((ctx.R5) + 40);
                Memory.Write32((uint)(addr_4826), (ctx.R0));
                // ldr r0, [r6, #0xc]
                ulong addr_4828 = (ulong)((ctx.R6) + 12);
                (ctx.R0) = Loads.Word((uint)(addr_4828));
                // str r0, [r5, #0x2c]
                ulong addr_4830 = (ulong)((ctx.R5) + 44);
                Memory.Write32((uint)(addr_4830), (ctx.R0));
                // add r0, r5, #0
                ulong result_4848; bool borrow_4848, overflow_4848;
                // An add of zero copies the slot record into r0 with flags set, as the argument to
                // FUN_0206BF90.
                uint lhs_4848 = (ctx.R5);
                ulong add_4848 = (ulong)(lhs_4848) + (ulong)((uint)(0));
                result_4848 = add_4848;
                borrow_4848 = (add_4848 > 0xFFFFFFFF);
                overflow_4848 = ((ulong)((~(lhs_4848 ^ (uint)(0))) & (lhs_4848 ^ (uint)(result_4848))) >> 31 & 0x1) != 0;
                ctx.N = (int)(result_4848) < 0;
                ctx.Z = (uint)(result_4848) == 0;
                ctx.C = borrow_4848;
                ctx.V = overflow_4848;
                ctx.R0 = (uint)(result_4848);
                // bl 0x206bf90
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf90, true);
                // FUN_0206BF90 is called on the slot record a second time. The halfword copy below
                // writes into the record it returns.
                ctx.R14 = 0x2041bf2u + 1;
                Recomp.PushActiveCall(0x2041bf2);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041bf2)) return;
                local_0x2041bf2:
                // ldrh r1, [r6, #0x12]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041be0, 2, true);
                // The halfword at entry + 0x12 is loaded zero-extended and then stored as a full
                // word at +0xc of the returned record.
                ulong addr_4864 = (ulong)((ctx.R6) + 18);
                (ctx.R1) = Loads.Halfword((uint)(addr_4864));
                // str r1, [r0, #0xc]
                ulong addr_4868 = (ulong)((ctx.R0) + 12);
                Memory.Write32((uint)(addr_4868), (ctx.R1));
                // Counts a filled slot. Both filled paths reach this increment, and the empty-slot
                // path jumps past it.
                local_0x2041bf6:
                // add r7, #1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041be0, 1, true);
                ulong result_4876;
                uint lhs_4876 = (ctx.R7);
                ulong add_4876 = (ulong)(lhs_4876) + (ulong)((uint)(1));
                result_4876 = add_4876 & 0x00000000FFFFFFFF;
                ctx.R7 = (uint)(result_4876);
                // Advances the slot index i. Every one of the three slot paths ends here.
                local_0x2041bf8:
                // add r4, #1
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041be0, 3, true);
                ulong result_4880;
                uint lhs_4880 = (ctx.R4);
                ulong add_4880 = (ulong)(lhs_4880) + (ulong)((uint)(1));
                result_4880 = add_4880 & 0x00000000FFFFFFFF;
                ctx.R4 = (uint)(result_4880);
                // cmp r4, #6
                ulong result_4888;
                // Signed compare: the outer loop runs while i < 6, for exactly six slots.
                uint lhs_4888 = (ctx.R4);
                ulong sub_4888 = (ulong)(lhs_4888) - (ulong)((uint)(6));
                result_4888 = sub_4888;
                ctx.N = (int)(result_4888) < 0;
                ctx.V = ((ulong)((lhs_4888 ^ (uint)(6)) & (lhs_4888 ^ (uint)(result_4888))) >> 31 & 0x1) != 0;
                // blt 0x2041b10
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2041b10, true);
                    goto local_0x2041b10;
                }
                // After the loop, FUN_0206A638 is called once more on base + 0x1e0 with r1 = 1.
                // The fixed address is taken from the literal again, because r4 now holds the loop
                // index.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041be0, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2041c00, 7, true);
                // ldr r0, [0x02041c14] // =0x0219e1ec
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2041c14);
                (ctx.R0) = 35250668u;
                // ldr r1, [r0]
                (ctx.R1) = Loads.Word((uint)(ctx.R0));
                // mov r0, #0x1e
                (ctx.R0) = 30u;
                // lsl r0, r0, #4
                ulong result_4928;
                // Recomputes 30 << 4 = 0x1e0, because r5 no longer holds the offset.
                uint shl_4928 = (ctx.R0) << 4;
                result_4928 = shl_4928 & 0x00000000FFFFFFFF;
                (ctx.R0) = (uint)(result_4928);
                // add r0, r1, r0
                ulong result_4936; bool borrow_4936, overflow_4936;
                // Forms the word read through the fixed address plus 0x1e0, the same pointer the
                // entry code passed to the first calls.
                uint lhs_4936 = (ctx.R1);
                ulong add_4936 = (ulong)(lhs_4936) + (ulong)(ctx.R0);
                result_4936 = add_4936;
                borrow_4936 = (add_4936 > 0xFFFFFFFF);
                overflow_4936 = ((ulong)((~(lhs_4936 ^ (uint)(ctx.R0))) & (lhs_4936 ^ (uint)(result_4936))) >> 31 & 0x1) != 0;
                ctx.C = borrow_4936;
                ctx.V = overflow_4936;
                ctx.R0 = (uint)(result_4936);
                // mov r1, #1
                (ctx.R1) = 1u;
                ctx.N = (int)(ctx.R1) < 0;
                ctx.Z = (ctx.R1) == 0;
                // bl 0x206a638
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                // This is the last call; once it returns, only the return value and the epilogue
                // remain.
                ctx.R14 = 0x2041c0eu + 1;
                Recomp.PushActiveCall(0x2041c0e);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2041c0e)) return;
                local_0x2041c0e:
                // add r0, r7, #0
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x2041c00, 3, true));
                ulong result_4964; bool borrow_4964, overflow_4964;
                // The return value is r7: -1 plus one for each filled slot. For example, three
                // filled slots give 2, and six empty ones give 0xFFFFFFFF.
                uint lhs_4964 = (ctx.R7);
                ulong add_4964 = (ulong)(lhs_4964) + (ulong)((uint)(0));
                result_4964 = add_4964;
                borrow_4964 = (add_4964 > 0xFFFFFFFF);
                overflow_4964 = ((ulong)((~(lhs_4964 ^ (uint)(0))) & (lhs_4964 ^ (uint)(result_4964))) >> 31 & 0x1) != 0;
                ctx.N = (int)(result_4964) < 0;
                ctx.Z = (uint)(result_4964) == 0;
                ctx.C = borrow_4964;
                ctx.V = overflow_4964;
                ctx.R0 = (uint)(result_4964);
                // add sp, #0x14
                ulong result_4948;
                // Releases the 20 bytes of locals, so SP points at the saved r4 again.
                uint lhs_4948 = (ctx.R13);
                ulong add_4948 = (ulong)(lhs_4948) + (ulong)((uint)(20));
                result_4948 = add_4948 & 0x00000000FFFFFFFF;
                ctx.R13 = (uint)(result_4948);
                // pop {r4-r7, pc}
                ulong guest_4968 = (ulong)(ctx.R13);
                // The words are read back in push order: r4 through r7, then the saved link value
                // at +16.
                ulong addr_4968 = (ulong)(guest_4968);
                (ctx.R4) = Memory.Read32((uint)(addr_4968));
                (ctx.R5) = Memory.Read32((uint)(addr_4968 + 4));
                (ctx.R6) = Memory.Read32((uint)(addr_4968 + 8));
                (ctx.R7) = Memory.Read32((uint)(addr_4968 + 12));
                // The saved link value is held in a local instead of being written to PC, so the
                // code below can decide where control goes.
                uint returnAddress_4968 = Memory.Read32((uint)(addr_4968 + 16));
                // The five loads are consecutive, so the sequential-burst saving is subtracted
                // again. The false argument sets the loads apart from the stores in the prologue.
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(addr_4968), 5, false);
                // Restores SP to its value at entry: 20 bytes above the saved block.
                ctx.R13 = (uint)(guest_4968 + 20);
                // The jump cost is charged for the popped target, with bit 0 telling whether it is
                // a Thumb address.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress_4968, (returnAddress_4968 & 1) != 0);
                // A popped value equal to the entry LR is an ordinary return, and the code skips
                // to the CPSR update. Any other value means the stack slot was changed while this
                // frame was live.
                if ((returnAddress_4968 & ~1u) != returnAddress_4358) {
                    // The candidate addresses are split into ranges first, so each target is
                    // compared against only a small switch of in-function labels.
                    if ((returnAddress_4968 & ~1u) <= 0x2041b7e) {
                        if ((returnAddress_4968 & ~1u) <= 0x2041b10) {
                            // A popped value matching a branch target inside this body resumes
                            // there, with the current registers and stack.
                            switch (returnAddress_4968 & ~1u) {
                                case 0x2041af2:
                                    goto local_0x2041af2;
                                case 0x2041b06:
                                    goto local_0x2041b06;
                                case 0x2041b10:
                                    goto local_0x2041b10;
                            }
                        } else {
                            switch (returnAddress_4968 & ~1u) {
                                case 0x2041b2c:
                                    goto local_0x2041b2c;
                                case 0x2041b3c:
                                    goto local_0x2041b3c;
                                case 0x2041b7e:
                                    goto local_0x2041b7e;
                            }
                        }
                    } else if ((returnAddress_4968 & ~1u) <= 0x2041b9c) {
                        switch (returnAddress_4968 & ~1u) {
                            case 0x2041b84:
                                goto local_0x2041b84;
                            case 0x2041b94:
                                goto local_0x2041b94;
                            case 0x2041b9c:
                                goto local_0x2041b9c;
                        }
                    } else if ((returnAddress_4968 & ~1u) <= 0x2041bc8) {
                        switch (returnAddress_4968 & ~1u) {
                            case 0x2041bc2:
                                goto local_0x2041bc2;
                            case 0x2041bc8:
                                goto local_0x2041bc8;
                        }
                    } else {
                        switch (returnAddress_4968 & ~1u) {
                            case 0x2041bf6:
                                goto local_0x2041bf6;
                            case 0x2041bf8:
                                goto local_0x2041bf8;
                        }
                    }
                    // An address inside 0x2041ac2 through 0x2041c17 that matched no label cannot
                    // be entered, so an error is thrown. The unsigned subtraction wraps lower
                    // addresses to huge values, which fail the check. Example: 0x2041b00 -
                    // 0x2041ac2 = 0x3e < 0x156, so it throws.
                    if ((returnAddress_4968 & ~1u) - 0x2041ac2 < 0x156) throw Recomp.JumpError(nameof(FUN_02041AC0), 0x2041c12, returnAddress_4968);
                    // The current LR is captured before IndirectJump runs guest code at the popped
                    // address. TailJump then receives it together with the caller's original
                    // return address.
                    uint afterAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress_4968);
                    Recomp.TailJump(ctx, afterAddress, returnAddress_4358);
                }
                // no intermediate jump; restore thumb state and return
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnAddress_4968 & 1) << 5), 0xFF);
            }
        }
    }
}
