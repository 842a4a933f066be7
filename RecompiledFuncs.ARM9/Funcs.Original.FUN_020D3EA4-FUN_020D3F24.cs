/*
 * Three ARM9 Thumb routines run here on a shared RecompContext. Registers and flags live in ctx,
 * guest memory is reached through Memory and Loads, and each step adds its cost to
 * Scheduler.Cycles. FUN_020D3F24 calls helpers on an object and writes a header word and initial
 * fields. FUN_020D3EA4 rewrites the object's header, clears a bit in a global word and calls two
 * helpers. FUN_020D3ED0 advances fields at offsets 32 and 48 and may call a function pointer once.
 * Each routine saves registers on the guest stack at entry, restores them before returning, and
 * can re-enter mid-body at a labelled point when a pending resume is flagged.
 */
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and replaces its first word with a fixed constant. It
        /// clears bit [obj+24] of the word at 0x0227AD78 + 72, calls FUN_020250AC and then
        /// FUN_0205799C with the same pointer, and returns the pointer in R0.
        /// </summary>
        public static void FUN_020D3EA4(RecompContext ctx)
        {
            NoteEntry(34422436u);
            // This is the caller's return address with the Thumb bit cleared. At exit it is
            // compared with the popped link register to tell a normal return from a jump
            // elsewhere.
            var returnAddress = ctx.R14 & ~1u;
            // On re-entry, the prologue is skipped and control goes straight to a call site. Each
            // id is the decimal form of a return address with bit 0 cleared; e.g. 34422462 is
            // 0x020D3EBE, one below the R14 value 0x020D3EBF set for the first call.
            if (HasPendingResume)
            {
                if (TakePendingResume(34422462u)) goto case_34422462;
                if (TakePendingResume(34422468u)) goto case_34422468;
            }
            // Entry cost is charged before the event check, so HandleEvents sees the cycles of
            // this block.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3EA0u, 13, true);
            NoteBlock(ctx, 34422436u);
            // Pending scheduler events are handled once at entry, when the cycle count has reached
            // the next event; the body does not check again.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34422436u);
            // Pushes R3, R4, R5 and LR as four words stored upward from SP - 16, lowest register
            // at the lowest address, then lowers SP; the epilogue reads them back in the same
            // order.
            uint stackBase = ctx.R13 - 16u;
            Memory.Write32(stackBase, ctx.R3);
            Memory.Write32(stackBase + 4u, ctx.R4);
            Memory.Write32(stackBase + 8u, ctx.R5);
            Memory.Write32(stackBase + 12u, ctx.R14);
            // Sequential stores cost less than separate ones, so the saving is subtracted from the
            // running count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 4, true);
            ctx.R13 = stackBase;
            // r4 = r0 + 0
            {
                // Adding zero copies R0 into R4 so the pointer survives both calls; with right ==
                // 0, C and V always come out false.
                uint left = ctx.R0;
                uint right = 0u;
                uint result = left + right;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3EC8u);
            // R1 and R2 are literal-pool words, and each load charges the read of its pool
            // address.
            ctx.R1 = 0x02113210u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3ECCu);
            ctx.R2 = 0x0227AD78u;
            // The object's first word is overwritten with 0x02113210 before its field at offset 24
            // is read.
            Memory.Write32(ctx.R4, ctx.R1);
            ctx.R3 = Loads.Word(ctx.R4 + 24u);
            // R5 = 1 is shifted left by the low byte of [obj+24] to build a single-bit mask; e.g.
            // a value of 3 gives mask 8, which clears bit 3 of the word at offset 72.
            ctx.R5 = 1U;
            ctx.R1 = Loads.Word(ctx.R2 + 72u);
            // r5 = r5, lsl r3
            uint shifted = Shifter.LSL(ctx.R5, ctx.R3 & 255u);
            ctx.C = Shifter.LSLCarry(ctx.R5, ctx.R3 & 255u, ctx.C);
            ctx.R5 = shifted;
            // r1 = bic(r1, r5)
            uint cleared = ctx.R1 & ~ctx.R5;
            // BIC sets N and Z from the result; C keeps the shifter carry computed above and V is
            // untouched.
            ctx.N = (cleared & 0x80000000u) != 0;
            ctx.Z = cleared == 0;
            ctx.R1 = cleared;
            // The cleared word is written back, with all its other bits left as read.
            Memory.Write32(ctx.R2 + 72u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
            // R14 carries bit 0 set so the callee comes back in Thumb state; PushActiveCall
            // records the matching resume id.
            ctx.R14 = 0x020D3EBFu;
            PushActiveCall(34422462u);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            // If the callee started an unwind and this frame is not the resume target, the method
            // returns at once so outer frames unwind too. Otherwise execution continues at the
            // label below.
            if (IsUnwinding && !TryResumeAt(34422462u)) { return; }
        case_34422462:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3EA0u, 1, true) + CPUTiming.FetchCycles(0x020D3EC0u, 2, true);
            // r0 = r4 + 0
            {
                // R0 is reloaded from R4 because the call may have changed it; the same pointer is
                // passed to FUN_0205799C.
                uint left = ctx.R4;
                uint right = 0u;
                uint result = left + right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020D3EC5u;
            PushActiveCall(34422468u);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34422468u)) { return; }
        case_34422468:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3EC0u, 2, true);
            // r0 = r4 + 0
            {
                // The object pointer is returned in R0.
                uint left = ctx.R4;
                uint right = 0u;
                uint result = left + right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }
            // Pops R3, R4, R5 and the saved LR in push order, then raises SP by 16 back to its
            // entry value.
            uint savedBase = ctx.R13;
            ctx.R3 = Memory.Read32(savedBase);
            ctx.R4 = Memory.Read32(savedBase + 4u);
            ctx.R5 = Memory.Read32(savedBase + 8u);
            uint popped = Memory.Read32(savedBase + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedBase, 4, false);
            ctx.R13 = savedBase + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1) != 0);
            // When the popped address differs from the entry return address, targets inside this
            // function raise JumpError, since no label exists for them. All other targets are run
            // through IndirectJump and TailJump.
            if ((popped & ~1u) != returnAddress)
            {
                // Unsigned subtraction makes this a single range test: addresses 0x020D3EA6 to
                // 0x020D3ECF throw, while lower ones wrap to a large value and pass.
                if ((popped & ~1u) - 0x020D3EA6u < 0x2Au) throw JumpError("FUN_020D3EA4", 0x020D3EC6u, popped);
                var tailReturn = ctx.R14;
                IndirectJump(ctx, popped);
                TailJump(ctx, tailReturn, returnAddress);
            }
            // Bit 5 of CPSR, the Thumb flag, is taken from bit 0 of the return address so the
            // caller continues in the right state.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((popped & 1) << 5), 255);
        }

        /// <summary>
        /// Takes an object pointer in R0 and returns 1 in R0, or 0 when the word at offset 56 was
        /// nonzero on entry. Along the way it may bump the counter at 48, set the flag at 56 and
        /// call a function pointer once, and may add 0x2000 to the word at 32.
        /// </summary>
        public static void FUN_020D3ED0(RecompContext ctx)
        {
            NoteEntry(34422480u);
            var returnAddress = ctx.R14 & ~1u;
            // Resume ids 34422514, 34422524, 34422546 and 34422560 are the labels below, entered
            // directly so the prologue is skipped.
            if (HasPendingResume)
            {
                if (TakePendingResume(34422514u)) goto case_34422514;
                if (TakePendingResume(34422524u)) goto case_34422524;
                if (TakePendingResume(34422546u)) goto case_34422546;
                if (TakePendingResume(34422560u)) goto case_34422560;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3EC0u, 8, true) + CPUTiming.FetchCycles(0x020D3EE0u, 2, true);
            NoteBlock(ctx, 34422480u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34422480u);
            uint stackBase = ctx.R13 - 16u;
            Memory.Write32(stackBase, ctx.R4);
            Memory.Write32(stackBase + 4u, ctx.R5);
            Memory.Write32(stackBase + 8u, ctx.R6);
            Memory.Write32(stackBase + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 4, true);
            ctx.R13 = stackBase;
            // R5 holds the object pointer for the whole body. R4 = 1 is the default result, and R6
            // = 1 means the word at offset 32 will be advanced.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 32u);
            ctx.R0 = Loads.Word(ctx.R5 + 52u);
            ctx.R4 = 1U;
            // R1 is the sum of the words at offsets 32 and 52, compared signed with 1 << 19 =
            // 0x80000.
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R4 << 19;
            ctx.R6 = 1U;
            // cmp r1, r0
            {
                uint left = ctx.R1;
                uint right = ctx.R0;
                uint result = left - right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.V = (((left ^ right) & (left ^ result)) & 0x80000000u) != 0;
            }
            // Signed less-than-or-equal (Z set, or N != V) skips the counter step; e.g. a sum of
            // exactly 0x80000 is not above the limit and leaves R6 = 1.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3EF2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3EE0u, 6, true);
                // This is a post-increment: the old counter at 48 stays in R1 while old + 1 is
                // stored back.
                ctx.R1 = Loads.Word(ctx.R5 + 48u);
                ctx.R0 = ctx.R1 + 1U;
                Memory.Write32(ctx.R5 + 48u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 44u);
                // cmp r1, r0
                {
                    uint left = ctx.R1;
                    uint right = ctx.R0;
                    uint result = left - right;
                    ctx.N = (result & 0x80000000u) != 0;
                    ctx.V = (((left ^ right) & (left ^ result)) & 0x80000000u) != 0;
                }
                // If the old counter is at or above the limit at 44 (signed), R6 stays 1.
                // Otherwise R6 = 0 suppresses the advance at offset 32; e.g. counter 2 and limit 5
                // store 3 and give R6 = 0.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3EF2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3EE0u, 1, true);
                    ctx.R6 = 0U;
                }
            }
        case_34422514:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3EE0u, 3, true);
            // A nonzero flag at offset 56 makes the result 0 and also skips the 0x100000 test and
            // the call.
            ctx.R0 = Loads.Word(ctx.R5 + 56u);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3EFCu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3EE0u, 2, true);
                ctx.R4 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3F12u, true);
                goto case_34422546;
            }
        case_34422524:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3EE0u, 2, true) + CPUTiming.FetchCycles(0x020D3F00u, 3, true);
            ctx.R0 = 1U;
            // The second threshold is 1 << 20 = 0x100000, compared signed with the word at offset
            // 32 alone, without the offset 52 term used above.
            ctx.R1 = Loads.Word(ctx.R5 + 32u);
            ctx.R0 = ctx.R0 << 20;
            // cmp r1, r0
            {
                uint left = ctx.R1;
                uint right = ctx.R0;
                uint result = left - right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (((left ^ right) & (left ^ result)) & 0x80000000u) != 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3F12u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F00u, 6, true);
                ctx.R0 = 1U;
                ctx.N = false;
                ctx.Z = false;
                // The flag at offset 56 is set to 1 before the call, so later runs take the branch
                // above and return 0 instead of calling again.
                Memory.Write32(ctx.R5 + 56u, ctx.R0);
                // The call target comes from a chain of loads. The word at offset 28 is passed in
                // R0, its first word points to a table, and the entry at offset 24 of that table
                // is called.
                ctx.R0 = Loads.Word(ctx.R5 + 28u);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 24u);
                uint callTarget = ctx.R1;
                ctx.R14 = 0x020D3F13u;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
                ctx.R14 = 0x020D3F13u;
                // The target is only known at run time, so it is resolved through LookupFunc; an
                // unwind that does not resume here returns at once.
                LookupFunc(callTarget)(ctx);
                if (IsUnwinding && !TryResumeAt(34422546u)) { return; }
            }
        case_34422546:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F00u, 2, true);
            // R6 == 0, set when the counter at 48 was below its limit, skips the advance.
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3F20u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F00u, 5, true);
                // 2 << 12 = 0x2000 is added to the word at offset 32; e.g. 0x7F000 becomes
                // 0x81000.
                ctx.R0 = 2U;
                ctx.R1 = Loads.Word(ctx.R5 + 32u);
                ctx.R0 = ctx.R0 << 12;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R5 + 32u, ctx.R0);
            }
        case_34422560:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3F20u, 2, true);
            // r0 = r4 + 0
            {
                // R4 holds the 1 or 0 chosen above and becomes the return value.
                uint left = ctx.R4;
                uint right = 0u;
                uint result = left + right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }
            // Pops R4, R5, R6 and LR, restoring the caller's registers, and resets SP.
            uint savedBase = ctx.R13;
            ctx.R4 = Memory.Read32(savedBase);
            ctx.R5 = Memory.Read32(savedBase + 4u);
            ctx.R6 = Memory.Read32(savedBase + 8u);
            uint popped = Memory.Read32(savedBase + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedBase, 4, false);
            ctx.R13 = savedBase + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1) != 0);
            uint target = popped & ~1u;
            if (target != returnAddress)
            {
                if (target == 0x020D3EF2u) goto case_34422514;
                if (target == 0x020D3EFCu) goto case_34422524;
                if (target == 0x020D3F12u) goto case_34422546;
                if (target == 0x020D3F20u) goto case_34422560;
                if (target - 0x020D3ED2u < 0x52u) throw JumpError("FUN_020D3ED0", 0x020D3F22u, popped);
                var tailReturn = ctx.R14;
                IndirectJump(ctx, popped);
                TailJump(ctx, tailReturn, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((popped & 1) << 5), 255);
        }

        /// <summary>
        /// Takes an object pointer in R0 and calls FUN_02025094 on it, then writes a header
        /// constant and calls FUN_020290D4 on offset 24. It fills offsets 40, 24, 32 and 36, passes
        /// a signed table byte with R1 = 0 to FUN_0206809C, calls FUN_020247D8 with the object, 1
        /// and 0, and returns the pointer.
        /// </summary>
        public static void FUN_020D3F24(RecompContext ctx)
        {
            NoteEntry(34422564u);
            var returnAddress = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(34422572u)) goto case_34422572;
                if (TakePendingResume(34422590u)) goto case_34422590;
                if (TakePendingResume(34422626u)) goto case_34422626;
                if (TakePendingResume(34422630u)) goto case_34422630;
                if (TakePendingResume(34422640u)) goto case_34422640;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F20u, 4, true);
            NoteBlock(ctx, 34422564u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34422564u);
            // Pushes only R4 and LR, as two words below SP.
            uint stackBase = ctx.R13 - 8u;
            Memory.Write32(stackBase, ctx.R4);
            Memory.Write32(stackBase + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 2, true);
            ctx.R13 = stackBase;
            // r4 = r0 + 0
            {
                uint left = ctx.R0;
                uint right = 0u;
                uint result = left + right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094u, true);
            // R0 still holds the object pointer for this call.
            ctx.R14 = 0x020D3F2Du;
            PushActiveCall(34422572u);
            Funcs.FUN_02025094(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34422572u)) { return; }
        case_34422572:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F20u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3F74u);
            // The header constant is written after FUN_02025094 returns, so it is in place
            // whatever that call left in the first word.
            ctx.R0 = 0x021131FCu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3F78u);
            ctx.R1 = 0x02112AB0u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3F7Cu);
            ctx.R2 = 0x02112A60u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3F80u);
            ctx.R3 = 0x02112A6Cu;
            // r0 = r0 + 24
            {
                // R0 = object + 24 is the first argument of FUN_020290D4, with the three
                // literal-pool constants in R1 to R3.
                uint left = ctx.R0;
                uint right = 24u;
                uint result = left + right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }
            // JumpCycles is given false here, so the call is charged as entering ARM state; R14
            // bit 0 still brings control back in Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020D3F3Fu;
            PushActiveCall(34422590u);
            Funcs.FUN_020290D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34422590u)) { return; }
        case_34422590:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F20u, 1, true) + CPUTiming.FetchCycles(0x020D3F40u, 15, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 1U;
            ctx.R0 = ctx.R0 + 40u;
            // Stores 1 as a byte at offset 40; only the low byte of R1 is written.
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // The initial fields are offset 24 = 1 << 20 = 0x100000, offset 32 = 25 << 14 =
            // 0x64000, and offset 36 = 0xFFFFF000, which is -4096 when read as signed.
            ctx.R0 = ctx.R1 << 20;
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 25U;
            ctx.R0 = ctx.R0 << 14;
            Memory.Write32(ctx.R4 + 32u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3F84u);
            ctx.R0 = 0xFFFFF000u;
            ctx.R1 = 0U;
            Memory.Write32(ctx.R4 + 36u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3F88u);
            ctx.R0 = 0x0219F804u;
            // The byte at 0x0219F804 + 0 is sign-extended. A negative value falls back to the
            // sign-extended byte at 0x0219F7FC; e.g. 0xFF reads as -1 and takes the fallback,
            // while 0x05 is kept.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            // cmp r0, #0
            {
                uint left = ctx.R0;
                uint right = 0U;
                uint result = left - right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (((left ^ right) & (left ^ result)) & 0x80000000u) != 0;
            }
            // N == V after comparing with zero means the value is not negative.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3F62u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F40u, 1, true) + CPUTiming.FetchCycles(0x020D3F60u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3F8Cu);
                ctx.R0 = 0x0219F7FCu;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            }
        case_34422626:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F60u, 2, true);
            // R0 carries the selected byte and R1 = 0 into FUN_0206809C.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206809Cu, true);
            ctx.R14 = 0x020D3F67u;
            PushActiveCall(34422630u);
            Funcs.FUN_0206809C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34422630u)) { return; }
        case_34422630:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3F60u, 5, true);
            // r0 = r4 + 0
            {
                // The arguments for FUN_020247D8 are set up here: the object in R0, 1 in R1 and 0
                // in R2.
                uint left = ctx.R4;
                uint right = 0u;
                uint result = left + right;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }
            ctx.R1 = 1U;
            ctx.R2 = 0U;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8u, true);
            ctx.R14 = 0x020D3F71u;
            PushActiveCall(34422640u);
            Funcs.FUN_020247D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34422640u)) { return; }
        case_34422640:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D3F60u, 2, true);
            // r0 = r4 + 0
            {
                uint left = ctx.R4;
                uint right = 0u;
                uint result = left + right;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (((left ^ result) & (right ^ result)) & 0x80000000u) != 0;
                ctx.R0 = result;
            }
            // Pops R4 and LR, and SP returns to its entry value.
            uint savedBase = ctx.R13;
            ctx.R4 = Memory.Read32(savedBase);
            uint popped = Memory.Read32(savedBase + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedBase, 2, false);
            ctx.R13 = savedBase + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1) != 0);
            // A popped address of 0x020D3F62 re-enters at the label before the FUN_0206809C call.
            // Other addresses from 0x020D3F26 to 0x020D3F8F throw JumpError, and any outside that
            // range go through IndirectJump and TailJump.
            if ((popped & ~1u) != returnAddress)
            {
                if ((popped & ~1u) == 0x020D3F62u) goto case_34422626;
                if ((popped & ~1u) - 0x020D3F26u < 0x6Au) throw JumpError("FUN_020D3F24", 0x020D3F72u, popped);
                var tailReturn = ctx.R14;
                IndirectJump(ctx, popped);
                TailJump(ctx, tailReturn, returnAddress);
            }
            // As in the other two routines, bit 5 takes the Thumb bit of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((popped & 1) << 5), 255);
        }
    }
}
