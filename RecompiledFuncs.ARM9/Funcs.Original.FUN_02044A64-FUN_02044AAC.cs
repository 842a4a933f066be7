/*
 * Two routines that run Thumb code against a shared register context and emulated memory, adding
 * each block's cost to the global Cycles counter. FUN_02044A64 saves r3-r7 and lr, reserves 0xa0
 * bytes of stack as a work area, and passes that area in turn to FUN_0202E01C, FUN_0202E0AC,
 * FUN_0202E178, FUN_0202E19C and FUN_0202E040, capping one length on the way. FUN_02044AAC
 * refreshes a word at r0+0xa4 when it is negative, compares r1 against it, and on the smaller side
 * calls FUN_0202E128 and FUN_0202E19C before returning 1. Each call is wrapped by
 * PushActiveCall/PopActiveCall and an unwinding check, and the label after each call doubles as a
 * resume point dispatched at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02044A64(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2044a64);
            // The caller's return address with the Thumb bit cleared; the value popped at the end
            // is compared against it to tell a plain return from a redirected one.
            uint returnAddress = ctx.R14 & ~1U;
            // dispatch pending resume
            if (Recomp.HasPendingResume)
            {
            // When a resume is pending, control enters at the label right after the matching call
            // instead of running the prologue again; only the six post-call labels can be resumed.
            if (Recomp.TakePendingResume(0x2044a7a)) goto L_2044a7a;
            if (Recomp.TakePendingResume(0x2044a80)) goto L_2044a80;
            if (Recomp.TakePendingResume(0x2044a8a)) goto L_2044a8a;
            if (Recomp.TakePendingResume(0x2044a96)) goto L_2044a96;
            if (Recomp.TakePendingResume(0x2044aa0)) goto L_2044aa0;
            if (Recomp.TakePendingResume(0x2044aa6)) goto L_2044aa6;
            }
            // The fetch cost is charged before the event check, so HandleEvents sees this block's
            // cycles already counted.
            Cycles += CPUTiming.FetchCycles(0x2044a60, 0xb, true);
            Recomp.NoteBlock(ctx, 0x2044a64);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x2044a64);
            uint ctxR13 = ctx.R13;
            // Pushes six words below sp with the lowest register at the lowest address, the same
            // layout the ldmia at the end reads back.
            uint address = ctxR13-24;
            Write32(address, ctx.R3);
            Write32(address+4, ctx.R4);
            Write32(address+8, ctx.R5);
            Write32(address+12, ctx.R6);
            Write32(address+16, ctx.R7);
            Write32(address+20, ctx.R14);
            // Credits back part of the cost of six sequential stores; sp is lowered only after all
            // the writes.
            Cycles -= CPUTiming.SequentialSaving(address, 6, true);
            ctx.R13 = ctxR13 - 24;

            // sub sp,sp,#0xa0
            ctx.R13 -= 0xa0;

            // mov r6,r0
            ctx.R6 = (uint) (ctx.R0);

            // mov r4,r1
            ctx.R4 = (uint) (ctx.R1);

            // mov r7,r2
            ctx.R7 = (uint) (ctx.R2);

            // mov r0,sp
            ctx.R0 = (uint) (ctx.R13);

            // mov r1,r6
            ctx.R1 = (uint) (ctx.R6);

            // mov r2,#0x0
            ctx.R2 = (uint) (0x0);

            // adds r5,r3,#0x0
            {
                // Adding zero leaves r3 unchanged, so C and V always come out false and only N and
                // Z depend on r3.
                uint op0 = (uint) (ctx.R3);
                uint op1 = (uint) (0x0);
                uint sum = op0 + op1;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R5 = sum;
            }

            // bl 0x0202e01c
            Cycles += CPUTiming.JumpCycles(0x202e01c, true);
            // R14 gets the return address with bit 0 set for Thumb, while the active-call record
            // and resume label use the even address.
            ctx.R14 = (uint) (0x2044a7b);
            Recomp.PushActiveCall(0x2044a7a);
            FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, the function
            // returns at once and leaves its own stack frame as it is.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044a7a))
                return;
            L_2044a7a:

            // mov r0,sp
            Cycles += CPUTiming.FetchCycles(0x2044a60, 0x3, true);
            ctx.R0 = (uint) (ctx.R13);

            // bl 0x0202e0ac
            Cycles += CPUTiming.JumpCycles(0x202e0ac, true);
            ctx.R14 = (uint) (0x2044a81);
            Recomp.PushActiveCall(0x2044a80);
            FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044a80))
                return;
            L_2044a80:

            // sub r0,r0,r4
            Cycles += CPUTiming.FetchCycles(0x2044a80, 0x4, true);
            // r0 now holds the result of FUN_0202E0AC minus the caller's r1.
            ctx.R0 = (uint) (ctx.R0 - ctx.R4);

            // lsl r5,r5,#0x1
            ctx.R5 = (uint) (ctx.R5 << 1);

            // cmp r5,r0
            {
                // Only N and V are set because only blt reads them; Z and C keep their earlier
                // values. Together with the branch this makes r5 the signed minimum of 2*r3 and
                // r0. Example: r3=10, result 100, r1=30 gives r5=20 and r0=70, so 20 stays; with
                // r3=50, r5=100 is not below 70, so r5 becomes 70.
                uint op0 = (uint) (ctx.R5);
                uint op1 = (uint) (ctx.R0);
                uint res = op0 - op1;
                ctx.N = (int)res < 0;
                ctx.V = (int)((op0 ^ op1) & (op0 ^ res)) < 0;
            }

            // blt 0x02044a8a
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2044a8a, true);
                goto L_2044a8a;
            }
            // Fall-through path only: the clamp replaces r5 with r0 below.
            Cycles += CPUTiming.FetchCycles(0x2044a80, 1, true);

            // mov r5,r0
            ctx.R5 = (uint) (ctx.R0);
            L_2044a8a:

            // mov r6,sp
            Cycles += CPUTiming.FetchCycles(0x2044a80, 0x6, true);
            // r6 keeps the work area pointer across the calls that follow, since r0 is overwritten
            // by each callee.
            ctx.R6 = (uint) (ctx.R13);

            // mov r0,r6
            ctx.R0 = (uint) (ctx.R6);

            // adds r1,r4,#0x0
            {
                uint op0 = (uint) (ctx.R4);
                uint op1 = (uint) (0x0);
                uint sum = op0 + op1;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R1 = sum;
            }

            // movs r2,#0x0
            ctx.R2 = (uint) (0x0);
            // movs updates only N and Z; C and V still come from the adds just above.
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;

            // bl 0x0202e178
            Cycles += CPUTiming.JumpCycles(0x202e178, true);
            ctx.R14 = (uint) (0x2044a97);
            Recomp.PushActiveCall(0x2044a96);
            FUN_0202E178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044a96))
                return;
            L_2044a96:

            // mov r0,r6
            Cycles += CPUTiming.FetchCycles(0x2044a80, 5, true);
            // The same work area is passed again, with the caller's r2 (saved in r7) and the
            // clamped r5 as the next two arguments.
            ctx.R0 = (uint) (ctx.R6);

            // mov r1,r7
            ctx.R1 = (uint) (ctx.R7);

            // adds r2,r5,#0x0
            {
                uint op0 = (uint) (ctx.R5);
                uint op1 = (uint) (0x0);
                uint sum = op0 + op1;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R2 = sum;
            }

            // bl 0x0202e19c
            Cycles += CPUTiming.JumpCycles(0x202e19c, true);
            ctx.R14 = (uint) (0x2044aa1);
            Recomp.PushActiveCall(0x2044aa0);
            FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044aa0))
                return;
            L_2044aa0:

            // adds r0,r6,#0x0
            Cycles += CPUTiming.FetchCycles(0x2044aa0, 3, true);
            {
                uint op0 = (uint) (ctx.R6);
                uint op1 = (uint) (0x0);
                uint sum = op0 + op1;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R0 = sum;
            }

            // bl 0x0202e040
            Cycles += CPUTiming.JumpCycles(0x202e040, true);
            ctx.R14 = (uint) (0x2044aa7);
            Recomp.PushActiveCall(0x2044aa6);
            FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044aa6))
                return;
            L_2044aa6:

            // add sp,#0xa0
            Cycles += 1 + CPUTiming.FetchCycles(0x2044aa0, 2, true);
            // Releases the 0xa0-byte work area so sp points back at the six saved words.
            ctx.R13 += 0xa0;

            // ldmia sp!,{r3,r4,r5,r6,r7,pc}
            uint ctxR13_2 = ctx.R13;
            uint address_2 = ctxR13_2;
            ctx.R3 = Read32(address_2);
            ctx.R4 = Read32(address_2+4);
            ctx.R5 = Read32(address_2+8);
            ctx.R6 = Read32(address_2+12);
            ctx.R7 = Read32(address_2+16);
            // The saved lr is popped into a local, not into R14, which still holds the return
            // address set by the last call.
            uint ctxR14 = Read32(address_2+20);
            Cycles -= CPUTiming.SequentialSaving(address_2, 6, false);
            ctx.R13 = ctxR13_2 + 24;
            Cycles += CPUTiming.JumpCycles(ctxR14, (ctxR14 & 1) != 0);

            // A popped address equal to the entry return address is a normal return; anything else
            // is routed inside this block.
            if ((ctxR14 & ~1U) != returnAddress)
            {
                // 0x2044a8a is the only label in this function that a redirected return can
                // re-enter.
                if ((ctxR14 & ~1U) == 0x2044a8a) goto L_2044a8a;
                // Any other address inside this function's own range cannot be reached and raises
                // JumpError.
                if ((ctxR14 & ~1U) >= 0x2044a66 && (ctxR14 & ~1U) <= 0x2044aa9)
                    throw Recomp.JumpError("FUN_02044A64", 0x2044aa8, ctxR14);
                // The current R14 is captured before IndirectJump, so TailJump gets both it and
                // the entry return address.
                uint returnAddress2 = ctx.R14;
                Recomp.IndirectJump(ctx, ctxR14);
                Recomp.TailJump(ctx, returnAddress2, returnAddress);
            }
            // Reached both on a normal return and after TailJump comes back from a redirected one.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctxR14 & 1) << 5), 0xFF);
        }
        public static void FUN_02044AAC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2044aac);
            // Kept for the comparison with the popped pc at the end, as in FUN_02044A64.
            uint returnAddress = ctx.R14 & ~1U;
            // dispatch pending resume
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x2044aca)) goto L_2044aca;
            if (Recomp.TakePendingResume(0x2044ad0)) goto L_2044ad0;
            if (Recomp.TakePendingResume(0x2044ade)) goto L_2044ade;
            if (Recomp.TakePendingResume(0x2044aea)) goto L_2044aea;
            if (Recomp.TakePendingResume(0x2044af2)) goto L_2044af2;
            if (Recomp.TakePendingResume(0x2044afc)) goto L_2044afc;
            }
            Cycles += CPUTiming.FetchCycles(0x2044aa0, 8, true);
            Recomp.NoteBlock(ctx, 0x2044aac);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x2044aac);
            uint ctxR13 = ctx.R13;
            // Pushes r4, r5, r6 and lr as four words; the pop at the end reads them back in the
            // same order.
            uint address = ctxR13-16;
            Write32(address, ctx.R4);
            Write32(address+4, ctx.R5);
            Write32(address+8, ctx.R6);
            Write32(address+12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(address, 4, true);
            ctx.R13 = ctxR13 - 16;

            // mov r5,r0
            ctx.R5 = (uint) (ctx.R0);

            // add r0,r0,#0xa4
            ctx.R0 = (uint) (ctx.R0 + 0xa4);

            // ldr r0,[r0,#0x0]
            ctx.R0 = Word(ctx.R0);

            // mov r4,r1
            ctx.R4 = (uint) (ctx.R1);

            // mov r6,r2
            ctx.R6 = (uint) (ctx.R2);

            // cmp r0,#0x0
            {
                // The word loaded from r5+0xa4 is tested as signed: bge jumps when N equals V, so
                // zero or positive values skip the refresh and only negative ones, such as
                // 0xFFFFFFFF, run it.
                uint op0 = (uint) (ctx.R0);
                uint op1 = (uint) (0x0);
                uint res = op0 - op1;
                ctx.N = (int)res < 0;
                ctx.V = (int)((op0 ^ op1) & (op0 ^ res)) < 0;
            }

            // bge 0x02044ade
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2044ade, true);
                goto L_2044ade;
            }
            // This charge and the next one both apply only on the refresh path.
            Cycles += CPUTiming.FetchCycles(0x2044aa0, 0x2, true);

            // ldr r1,[r5,#0xa8]
            Cycles += CPUTiming.FetchCycles(0x2044ac0, 5, true);
            ctx.R1 = (uint) (ctx.R5);
            ctx.R1 = (uint) (ctx.R1 + 0xa8);
            // r1 is the word at r5+0xa8, passed as the second argument to FUN_0202D894.
            ctx.R1 = Word(ctx.R1);

            // adds r0,r5,#0x4
            {
                // r5+4 is the first argument to every callee in this function.
                uint op0 = (uint) (ctx.R5);
                uint op1 = (uint) (0x4);
                uint sum = op0 + op1;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R0 = sum;
            }

            // movs r2,#0x0
            ctx.R2 = (uint) (0x0);
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;

            // bl 0x0202d894
            Cycles += CPUTiming.JumpCycles(0x202d894, true);
            // FUN_0202D894 is called with r5+4, the word from +0xa8 and 0.
            ctx.R14 = (uint) (0x2044acb);
            Recomp.PushActiveCall(0x2044aca);
            FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044aca))
                return;
            L_2044aca:

            // adds r0,r5,#0x4
            Cycles += CPUTiming.FetchCycles(0x2044ac0, 3, true);
            {
                uint op0 = (uint) (ctx.R5);
                uint op1 = (uint) (0x4);
                uint sum = op0 + op1;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R0 = sum;
            }

            // bl 0x0202e0ac
            Cycles += CPUTiming.JumpCycles(0x202e0ac, true);
            ctx.R14 = (uint) (0x2044ad1);
            Recomp.PushActiveCall(0x2044ad0);
            FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044ad0))
                return;
            L_2044ad0:

            // lsr r1,r0,#0x2
            Cycles += CPUTiming.FetchCycles(0x2044ac0, 7, true);
            // The logical shift divides the result of FUN_0202E0AC by four, e.g. 400 becomes 100;
            // the value is at most 0x3FFFFFFF, so the stored word is non-negative and passes the
            // bge test.
            ctx.R1 = (uint) (ctx.R0 >> 2);

            // add r0,r5,#0xa4
            ctx.R0 = (uint) (ctx.R5 + 0xa4);

            // str r1,[r0,#0x0]
            Write32(ctx.R0, ctx.R1);

            // adds r0,r5,#0x4
            {
                uint op0 = (uint) (ctx.R5);
                uint op1 = (uint) (0x4);
                uint sum = op0 + op1;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R0 = sum;
            }

            // bl 0x0202e0ac
            Cycles += CPUTiming.JumpCycles(0x202e0ac, true);
            // The result of this second FUN_0202E0AC call is not used, because L_2044ade reloads
            // r0 from memory.
            ctx.R14 = (uint) (0x2044adf);
            Recomp.PushActiveCall(0x2044ade);
            FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044ade))
                return;
            L_2044ade:

            // ldr r0,[r5,#0xa4]
            Cycles += CPUTiming.FetchCycles(0x2044ac0, 1, true);
            ctx.R0 = (uint) (ctx.R5);
            ctx.R0 = (uint) (ctx.R0 + 0xa4);
            // Both paths meet here, and the word at r5+0xa4 is read again so the refreshed value
            // is used.
            ctx.R0 = Word(ctx.R0);

            // cmp r4,r0
            Cycles += CPUTiming.FetchCycles(0x2044ae0, 4, true);
            {
                // Signed comparison of the caller's r1 with that word: r4=3 against 100 branches
                // to L_2044aea, while r4=100 against 100 goes on to the return; a negative r4 such
                // as 0xFFFFFFFF also counts as smaller.
                uint op0 = (uint) (ctx.R4);
                uint op1 = (uint) (ctx.R0);
                uint res = op0 - op1;
                ctx.N = (int)res < 0;
                ctx.C = op0 >= op1;
                ctx.V = (int)((op0 ^ op1) & (op0 ^ res)) < 0;
            }

            // blt 0x02044aea
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x2044aea, true);
                goto L_2044aea;
            }
            // When r4 is not smaller, both calls below are skipped and the function still returns
            // 1.
            Cycles += CPUTiming.FetchCycles(0x2044ae0, 1, true);
            // b 0x02044afc
            Cycles += CPUTiming.JumpCycles(0x2044afc, true);
            goto L_2044afc;
            L_2044aea:

            Cycles += CPUTiming.FetchCycles(0x2044ae0, 4, true);

            // adds r0,r5,#0x4
            {
                uint op0 = (uint) (ctx.R5);
                uint op1 = (uint) (0x4);
                uint sum = op0 + op1;
                // Only V is updated here; N, Z and C are set by the lsls that follows.
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R0 = sum;
            }

            // lsls r1,r4,#0x2
            ctx.R1 = (uint) (ctx.R4 << 2);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // r1 is r4 times four, e.g. 3 gives 12; C takes bit 30 of r4, the last bit shifted
            // out.
            ctx.C = (ctx.R4 >> 30 & 1) != 0;

            // bl 0x0202e128
            Cycles += CPUTiming.JumpCycles(0x202e128, true);
            ctx.R14 = (uint) (0x2044af3);
            Recomp.PushActiveCall(0x2044af2);
            // FUN_0202E128 gets r5+4 and the scaled index r4*4.
            FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044af2))
                return;
            L_2044af2:

            // add r0,r5,#0x4
            Cycles += CPUTiming.FetchCycles(0x2044ae0, 5, true);
            // Plain add with no flag update, unlike the adds used for the same value above.
            ctx.R0 = (uint) (ctx.R5 + 0x4);

            // adds r1,r6,#0x0
            {
                uint op0 = (uint) (ctx.R6);
                uint op1 = (uint) (0x0);
                uint sum = op0 + op1;
                ctx.C = sum < op0;
                ctx.V = (int)((op0 ^ sum) & (op1 ^ sum)) < 0;
                ctx.R1 = sum;
            }

            // movs r2,#0x4
            ctx.R2 = (uint) (0x4);
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;

            // bl 0x0202e19c
            Cycles += CPUTiming.JumpCycles(0x202e19c, true);
            ctx.R14 = (uint) (0x2044afd);
            Recomp.PushActiveCall(0x2044afc);
            FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2044afc))
                return;
            L_2044afc:

            // mov r0,#0x1
            Cycles += 1 + CPUTiming.FetchCycles(0x2044ae0, 2, true);
            // Every path that reaches the epilogue returns 1 in r0.
            ctx.R0 = (uint) (0x1);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;

            // ldmia sp!,{r4,r5,r6,pc}
            uint ctxR13_2 = ctx.R13;
            uint address_2 = ctxR13_2;
            ctx.R4 = Read32(address_2);
            ctx.R5 = Read32(address_2+4);
            ctx.R6 = Read32(address_2+8);
            // As in FUN_02044A64, the saved lr goes to a local and R14 keeps the last call's
            // return address.
            uint ctxR14 = Read32(address_2+12);
            Cycles -= CPUTiming.SequentialSaving(address_2, 4, false);
            ctx.R13 = ctxR13_2 + 16;
            Cycles += CPUTiming.JumpCycles(ctxR14, (ctxR14 & 1) != 0);

            if ((ctxR14 & ~1U) != returnAddress)
            {
                // Three labels in this function, 0x2044ade, 0x2044aea and 0x2044afc, can be
                // re-entered by a redirected return.
                if ((ctxR14 & ~1U) == 0x2044ade) goto L_2044ade;
                if ((ctxR14 & ~1U) == 0x2044aea) goto L_2044aea;
                if ((ctxR14 & ~1U) == 0x2044afc) goto L_2044afc;
                // Other addresses inside this function's range raise JumpError; addresses outside
                // it go to IndirectJump and TailJump.
                if ((ctxR14 & ~1U) >= 0x2044aae && (ctxR14 & ~1U) <= 0x2044aff)
                    throw Recomp.JumpError("FUN_02044AAC", 0x2044afe, ctxR14);
                uint returnAddress2 = ctx.R14;
                Recomp.IndirectJump(ctx, ctxR14);
                Recomp.TailJump(ctx, returnAddress2, returnAddress);
            }
            // Clears CPSR bit 5, the Thumb state bit, and sets it again from bit 0 of the
            // popped return address. The state after the return therefore follows the low
            // bit of that return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctxR14 & 1) << 5), 0xFF);
        }
    }
}
