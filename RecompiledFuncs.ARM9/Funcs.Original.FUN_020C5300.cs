using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects guest registers on entry as r0 = the object being set up (kept in r5), r1 = a
        /// record read at offsets 4, 6, 7 and 8 (kept in r4), r2 = a buffer whose first 48 bytes
        /// are copied and which is passed on again (kept in r7), and r3 = a byte stored at
        /// object+196. It also reads the words at the caller's sp+0 and sp+8. On the normal return
        /// path it leaves the object pointer in r0.
        /// </summary>
        public static void FUN_020C5300(RecompContext ctx)
        {
            // 020C5300 PROLOGUE r4-r7 lr
            Recomp.NoteEntry(0x020C5300u);
            // The caller's return address with the Thumb bit cleared, captured before any resume
            // dispatch; the epilogue compares the popped return address against it to tell an
            // ordinary return from a jump.
            uint savedNsaLr = ctx.R14 & ~1u;
            // Resumes a frame that was interrupted part-way: each address is a call return point
            // or a branch target, and the matching label is entered directly, so the PUSH and the
            // 156-byte SUB are skipped. This relies on R13 already pointing at this frame's
            // lowered stack and on r4-r7 holding what the resumed code expects, since nothing here
            // restores them. If no address matches, execution falls through to the normal
            // prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C5310u))
                    goto FUN_020C5300_20C5310;
                if (Recomp.TakePendingResume(0x020C532Eu))
                    goto FUN_020C5300_20C532E;
                if (Recomp.TakePendingResume(0x020C5358u))
                    goto FUN_020C5300_20C5358;
                if (Recomp.TakePendingResume(0x020C5378u))
                    goto FUN_020C5300_20C5378;
                if (Recomp.TakePendingResume(0x020C538Cu))
                    goto FUN_020C5300_20C538C;
                if (Recomp.TakePendingResume(0x020C5394u))
                    goto FUN_020C5300_20C5394;
                if (Recomp.TakePendingResume(0x020C53A6u))
                    goto FUN_020C5300_20C53A6;
                if (Recomp.TakePendingResume(0x020C53B4u))
                    goto FUN_020C5300_20C53B4;
                if (Recomp.TakePendingResume(0x020C53BAu))
                    goto FUN_020C5300_20C53BA;
                if (Recomp.TakePendingResume(0x020C53CCu))
                    goto FUN_020C5300_20C53CC;
                if (Recomp.TakePendingResume(0x020C53DCu))
                    goto FUN_020C5300_20C53DC;
                if (Recomp.TakePendingResume(0x020C53E2u))
                    goto FUN_020C5300_20C53E2;
                if (Recomp.TakePendingResume(0x020C53EEu))
                    goto FUN_020C5300_20C53EE;
                if (Recomp.TakePendingResume(0x020C5402u))
                    goto FUN_020C5300_20C5402;
                if (Recomp.TakePendingResume(0x020C5404u))
                    goto FUN_020C5300_20C5404;
                if (Recomp.TakePendingResume(0x020C5414u))
                    goto FUN_020C5300_20C5414;
                if (Recomp.TakePendingResume(0x020C5416u))
                    goto FUN_020C5300_20C5416;
                if (Recomp.TakePendingResume(0x020C5440u))
                    goto FUN_020C5300_20C5440;
                if (Recomp.TakePendingResume(0x020C5444u))
                    goto FUN_020C5300_20C5444;
                if (Recomp.TakePendingResume(0x020C5448u))
                    goto FUN_020C5300_20C5448;
                if (Recomp.TakePendingResume(0x020C5450u))
                    goto FUN_020C5300_20C5450;
                if (Recomp.TakePendingResume(0x020C5464u))
                    goto FUN_020C5300_20C5464;
                if (Recomp.TakePendingResume(0x020C5472u))
                    goto FUN_020C5300_20C5472;
                if (Recomp.TakePendingResume(0x020C5480u))
                    goto FUN_020C5300_20C5480;
                if (Recomp.TakePendingResume(0x020C5488u))
                    goto FUN_020C5300_20C5488;
                if (Recomp.TakePendingResume(0x020C548Eu))
                    goto FUN_020C5300_20C548E;
                if (Recomp.TakePendingResume(0x020C5492u))
                    goto FUN_020C5300_20C5492;
                if (Recomp.TakePendingResume(0x020C5494u))
                    goto FUN_020C5300_20C5494;
                if (Recomp.TakePendingResume(0x020C549Au))
                    goto FUN_020C5300_20C549A;
                if (Recomp.TakePendingResume(0x020C54AAu))
                    goto FUN_020C5300_20C54AA;
                if (Recomp.TakePendingResume(0x020C54B2u))
                    goto FUN_020C5300_20C54B2;
                if (Recomp.TakePendingResume(0x020C54B8u))
                    goto FUN_020C5300_20C54B8;
                if (Recomp.TakePendingResume(0x020C54C6u))
                    goto FUN_020C5300_20C54C6;
                if (Recomp.TakePendingResume(0x020C54CAu))
                    goto FUN_020C5300_20C54CA;
                if (Recomp.TakePendingResume(0x020C54D4u))
                    goto FUN_020C5300_20C54D4;
                if (Recomp.TakePendingResume(0x020C54DEu))
                    goto FUN_020C5300_20C54DE;
                if (Recomp.TakePendingResume(0x020C54E4u))
                    goto FUN_020C5300_20C54E4;
                if (Recomp.TakePendingResume(0x020C54EEu))
                    goto FUN_020C5300_20C54EE;
                if (Recomp.TakePendingResume(0x020C54F0u))
                    goto FUN_020C5300_20C54F0;
                if (Recomp.TakePendingResume(0x020C54F6u))
                    goto FUN_020C5300_20C54F6;
                if (Recomp.TakePendingResume(0x020C54FCu))
                    goto FUN_020C5300_20C54FC;
                if (Recomp.TakePendingResume(0x020C5504u))
                    goto FUN_020C5300_20C5504;
                if (Recomp.TakePendingResume(0x020C5508u))
                    goto FUN_020C5300_20C5508;
                if (Recomp.TakePendingResume(0x020C5522u))
                    goto FUN_020C5300_20C5522;
                if (Recomp.TakePendingResume(0x020C5526u))
                    goto FUN_020C5300_20C5526;
                if (Recomp.TakePendingResume(0x020C552Cu))
                    goto FUN_020C5300_20C552C;
                if (Recomp.TakePendingResume(0x020C5542u))
                    goto FUN_020C5300_20C5542;
                if (Recomp.TakePendingResume(0x020C554Au))
                    goto FUN_020C5300_20C554A;
            }
            // PUSH {r4,r5,r6,r7,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5300u, 8, true);
            // Records the block start and, once the cycle count has reached the next scheduled
            // event, lets Recomp.HandleEvents run before the prologue touches the stack.
            Recomp.NoteBlock(ctx, 0x020C5300u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C5300u);
            {
                // Emulates PUSH {r4-r7,lr}: the five words go below the current sp in ascending
                // register order, with lr highest at sp-4, which is the order the epilogue pops
                // them. SequentialSaving removes the cost the five back-to-back writes save over
                // separate accesses.
                uint sp = ctx.R13;
                uint dStack = sp - 20;
                Memory.Write32(dStack + 0u, ctx.R4);
                Memory.Write32(dStack + 4u, ctx.R5);
                Memory.Write32(dStack + 8u, ctx.R6);
                Memory.Write32(dStack + 12u, ctx.R7);
                Memory.Write32(dStack + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(dStack, 5, true);
                // R13 is lowered only after all five stores. Together with the 156-byte SUB that
                // follows, the frame is 176 bytes, so the words at the caller's sp+0 and sp+8 are
                // read in this function as sp+176 and sp+184.
                ctx.R13 = sp - 20;
            }
            // 020C5302: SUB sp, sp, #156
            ctx.R13 = ctx.R13 - 156;
            // 020C5306: MOV r5, r0
            ctx.R5 = ctx.R0;
            // 020C5308: MOV r4, r1
            ctx.R4 = ctx.R1;
            // 020C530A: MOV r7, r2
            ctx.R7 = ctx.R2;
            // 020C530C: ADDS r6, r3, #0
            {
                // Copies r3 into r6 with flags as ADDS #0 does: adding zero never carries or
                // overflows, so C and V come out cleared and N and Z follow r3. Only the low byte
                // of r6 is kept when it is stored at object+196.
                uint op1 = ctx.R3;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R6 = result;
            }
            // 020C530E: BL FUN_020C5040
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5040u, true);
            // Bit 0 of the return address marks a Thumb return, while PushActiveCall and
            // TryResumeAt use the even address, which is also the label name. r0-r3 still hold the
            // four incoming arguments, so FUN_020C5040 receives them unchanged.
            ctx.R14 = 0x020C5311u;
            Recomp.PushActiveCall(0x020C5310u);
            Funcs.FUN_020C5040(ctx);
            Recomp.PopActiveCall();
            // While the runtime is unwinding, this frame goes on only if TryResumeAt accepts this
            // return point; otherwise it returns at once without running the epilogue, so the
            // pushed registers and the 176-byte frame stay on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5310u))
                return;
        FUN_020C5300_20C5310:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5300u, 8, true) + CPUTiming.FetchCycles(0x020C5320u, 7, true);
            // ReadWordCycles charges the literal-pool read at 0x020C5550; the constant it stands
            // for is then assigned directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5550u);
            // The literal at 0x020C5550 becomes the object's first word, and the literal at
            // 0x020C5554 goes to object+24. Both are written after FUN_020C5040 returns, so they
            // take precedence over anything it stored at those offsets.
            ctx.R0 = 34656744u;
            // sp+184 is the word at the caller's sp+8; it is stored at object+200.
            ctx.R1 = Loads.Word(ctx.R13 + 184u);
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5554u);
            ctx.R0 = 34656792u;
            // The r1 record pointer is kept at object+104 as well as in r4.
            Memory.Write32(ctx.R5 + 104u, ctx.R4);
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 196;
            // Object+196 receives the low byte of the r3 argument; label 20C5416 later reads it
            // back to choose what goes into object+188, object+192 and object+108.
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 200;
            Memory.Write32(ctx.R0, ctx.R1);
            // Sets up the copy loop: source is the r2 buffer (through r6, so r7 stays unchanged
            // for later calls), destination is sp+108, and the count is 6.
            ctx.R6 = ctx.R7;
            ctx.R3 = ctx.R13 + 108u;
            ctx.R2 = 6;
        // Loop head: each pass loads two words and stores two words, moving 8 bytes, so 6 passes
        // copy 48 bytes into sp+108..sp+155, the top of the 156-byte local area. Events are
        // checked here on every pass.
        FUN_020C5300_20C532E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C5320u, 4, true);
            Recomp.NoteBlock(ctx, 0x020C532Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C532Eu);
            {
                uint loadSrc1 = ctx.R6;
                uint lAddr1 = loadSrc1;
                ctx.R0 = Memory.Read32(lAddr1 + 0u);
                ctx.R1 = Memory.Read32(lAddr1 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(lAddr1, 2, false);
                // Source and destination each advance by 8 after a pass, so after the loop r6 =
                // buffer+48 and r3 = sp+156.
                ctx.R6 = loadSrc1 + 8u;
                uint storeDest3 = ctx.R3;
                uint sAddr1 = storeDest3;
                Memory.Write32(sAddr1 + 0u, ctx.R0);
                Memory.Write32(sAddr1 + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sAddr1, 2, true);
                ctx.R3 = storeDest3 + 8u;
                // Only Z is updated from the decrement; the loop repeats until the count reaches
                // zero, which is exactly 6 passes from the value set before the loop.
                uint tmp3 = ctx.R2 - 1;
                ctx.Z = tmp3 == 0;
                ctx.R2 = tmp3;
                if (!ctx.Z)
                {
                    // The backward branch is charged as a jump and re-enters the loop head.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C532Eu, true);
                    goto FUN_020C5300_20C532E;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5320u, 5, true) + CPUTiming.FetchCycles(0x020C5340u, 12, true);
            // Builds three stacked arguments for FUN_020C42D0 at sp+0, sp+4 and sp+8: 6<<12 =
            // 24576, 0 and 1. r6 is zeroed here and reused after the call as the byte written to
            // object+197.
            ctx.R0 = 6u;
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // Indexes a byte table at the literal 0x020C5558 with a 6-byte stride: the halfword at
            // record+4 times 6, so for example 3 gives base+18. The same byte is looked up again
            // right after this call and at label 20C5416.
            ctx.R2 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R3 = 6;
            {
                // r0 = the object, as the first argument of FUN_020C42D0.
                uint op1 = ctx.R5;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R3 = ctx.R2 * ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5558u);
            ctx.R2 = 34624233u;
            {
                uint movLoad1 = 2u;
                ctx.N = (int)movLoad1 < 0;
                ctx.Z = movLoad1 == 0;
                ctx.R1 = movLoad1;
            }
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
            // FUN_020C42D0 is called with r0 = object, r1 = 2, r2 = the table byte, r3 = sp+108
            // (the 48-byte copy) and the three stacked words.
            ctx.R3 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C42D0u, true);
            ctx.R14 = 0x020C5359u;
            Recomp.PushActiveCall(0x020C5358u);
            Funcs.FUN_020C42D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5358u))
                return;
        FUN_020C5300_20C5358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5340u, 4, true) + CPUTiming.FetchCycles(0x020C5360u, 7, true);
            // Object+197 starts at 0 (r6 was zeroed before the call); label 20C53A6 sets it to 1
            // when the table byte matches the switch below.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 197;
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            // Re-reads the same 6-stride table byte into r0 for the switch that follows.
            ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R0 = 6u;
            ctx.R2 = ctx.R1;
            uint mulResult6 = ctx.R0 * ctx.R2;
            ctx.R2 = mulResult6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5558u);
            ctx.R0 = 34624233u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            {
                // Starts a compare tree on the byte: values 18, 42, 43, 44, 128, 132, 133, 135 and
                // 136 reach label 20C53A6, and every other value goes to label 20C53B4. The byte
                // is 0-255, so the signed compares order it like an unsigned number. For example,
                // 43 is not above 128 and is below it, is above 18, and then at label 20C5378 is
                // not above 44, not below 42, not 42, and equals 43.
                uint a = ctx.R0;
                uint b = 128u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            // Signed greater-than (Z clear and N equal to V): bytes 129-255 go to label 20C538C.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C538Cu, true);
                goto FUN_020C5300_20C538C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5360u, 1, true);
            // Having failed the greater-than test, N equal to V here means equality, so only 128
            // goes to label 20C53A6.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                goto FUN_020C5300_20C53A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5360u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 18u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            // From 0-127: bytes above 18 fall through to label 20C5378, exactly 18 is a match, and
            // anything below 18 is not.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5378u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5360u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                    goto FUN_020C5300_20C53A6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5360u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
                goto FUN_020C5300_20C53B4;
            }
        // Handles 19-127: above 44 or below 42 is no match, while 42, 43 and 44 each reach label
        // 20C53A6.
        FUN_020C5300_20C5378:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5360u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 44u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
                goto FUN_020C5300_20C53B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5360u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 42u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
                goto FUN_020C5300_20C53B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                goto FUN_020C5300_20C53A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 2, true);
            {
                uint tmp = ctx.R0 - 43u;
                ctx.Z = tmp == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                goto FUN_020C5300_20C53A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 2, true);
            {
                uint tmp = ctx.R0 - 44u;
                ctx.Z = tmp == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                goto FUN_020C5300_20C53A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
            goto FUN_020C5300_20C53B4;
        // Handles 129-255: above 132 continues at label 20C5394, 132 matches, and 129-131 do not.
        FUN_020C5300_20C538C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 132u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5394u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 1, true);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                    goto FUN_020C5300_20C53A6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
                goto FUN_020C5300_20C53B4;
            }
        // Handles 133-255: above 136 is no match, and 133, 135 and 136 match while 134 does not.
        FUN_020C5300_20C5394:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 136u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
                goto FUN_020C5300_20C53B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 133u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
                goto FUN_020C5300_20C53B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                goto FUN_020C5300_20C53A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5380u, 1, true) + CPUTiming.FetchCycles(0x020C53A0u, 1, true);
            {
                uint tmp = ctx.R0 - 135u;
                ctx.Z = tmp == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53A6u, true);
                goto FUN_020C5300_20C53A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53A0u, 2, true);
            {
                uint tmp = ctx.R0 - 136u;
                ctx.Z = tmp == 0;
            }
            // Only 136 falls through into label 20C53A6 here; 134 branches away.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53B4u, true);
                goto FUN_020C5300_20C53B4;
            }
        // Marks a match by writing 1 to object+197, then calls FUN_020C397C with r0 = 97.
        FUN_020C5300_20C53A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53A0u, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 1u;
            {
                uint op1 = ctx.R0;
                uint op2 = 197u;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            {
                uint jmpLoad8 = 97u;
                ctx.N = (int)jmpLoad8 < 0;
                ctx.Z = jmpLoad8 == 0;
                ctx.R0 = jmpLoad8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C397Cu, true);
            ctx.R14 = 0x020C53B5u;
            Recomp.PushActiveCall(0x020C53B4u);
            Funcs.FUN_020C397C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C53B4u))
                return;
        // Passes the r1 record to FUN_020936B4; its return value is held in r6 for the following
        // steps, up to the FUN_020936EC call.
        FUN_020C5300_20C53B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53A0u, 3, true);
            {
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936B4u, true);
            ctx.R14 = 0x020C53BBu;
            Recomp.PushActiveCall(0x020C53BAu);
            Funcs.FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C53BAu))
                return;
        FUN_020C5300_20C53BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53A0u, 3, true) + CPUTiming.FetchCycles(0x020C53C0u, 6, true);
            // Copies the byte at object+136 into the halfword at result+18 (zero-extended), then
            // calls FUN_02092380 with r0 = 1 and r1 = that result.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 136;
            ctx.R0 = Memory.Read8(ctx.R0);
            {
                uint op1 = ctx.R6;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            Memory.Write16(ctx.R6 + 18u, (ushort)ctx.R0);
            {
                uint jmpLoad9 = 1u;
                ctx.N = (int)jmpLoad9 < 0;
                ctx.Z = jmpLoad9 == 0;
                ctx.R0 = jmpLoad9;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092380u, true);
            ctx.R14 = 0x020C53CDu;
            Recomp.PushActiveCall(0x020C53CCu);
            Funcs.FUN_02092380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C53CCu))
                return;
        FUN_020C5300_20C53CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53C0u, 3, true);
            // Only when the byte at result+14 equals 5 is the signed halfword at result+16 stored
            // as a byte at object+121 (for example, -2 is stored as 0xFE); any other value leaves
            // object+121 untouched.
            ctx.R0 = Memory.Read8(ctx.R6 + 14u);
            {
                uint tmp8 = ctx.R0 - 5;
                ctx.Z = tmp8 == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C53DCu, true);
                goto FUN_020C5300_20C53DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53C0u, 5, true);
            ctx.R0 = 16u;
            ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 121;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
        FUN_020C5300_20C53DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53C0u, 2, true) + CPUTiming.FetchCycles(0x020C53E0u, 1, true);
            {
                uint op1 = ctx.R6;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936ECu, true);
            ctx.R14 = 0x020C53E3u;
            Recomp.PushActiveCall(0x020C53E2u);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C53E2u))
                return;
        FUN_020C5300_20C53E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53E0u, 6, true);
            {
                // Clears object+116 and object+112, then calls FUN_02098988 with the byte at
                // record+6.
                uint storeSrc10 = 0u;
                ctx.N = (int)storeSrc10 < 0;
                ctx.Z = storeSrc10 == 0;
                ctx.R0 = storeSrc10;
            }
            Memory.Write32(ctx.R5 + 116u, ctx.R0);
            Memory.Write32(ctx.R5 + 112u, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 6u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
            ctx.R14 = 0x020C53EFu;
            Recomp.PushActiveCall(0x020C53EEu);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C53EEu))
                return;
        FUN_020C5300_20C53EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53E0u, 2, true);
            // A zero result selects 2 at label 20C5402. Otherwise the byte at result+109 times 176
            // indexes a byte table at the literal 0x020C555C; for example, 2 gives base+352.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5402u, true);
                goto FUN_020C5300_20C5402;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C53E0u, 7, true) + CPUTiming.FetchCycles(0x020C5400u, 1, true);
            ctx.R0 = ctx.R0 + 109u;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 176u;
            ctx.R2 = ctx.R1;
            uint mulResult7 = ctx.R0 * ctx.R2;
            ctx.R2 = mulResult7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C555Cu);
            ctx.R0 = 35282678u;
            ctx.R1 = Memory.Read8(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5404u, true);
            goto FUN_020C5300_20C5404;
        FUN_020C5300_20C5402:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5400u, 1, true);
            ctx.R1 = 2u;
        // Object+120 gets that table byte or 2; label 20C54B8 later tests it for zero to pick the
        // constant stored at sp+48.
        FUN_020C5300_20C5404:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5400u, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // Unsigned compare: C is set when the byte at record+6 is 8 or more, so object+124
            // becomes 1 for 8 and 0 for 7.
            ctx.R0 = Memory.Read8(ctx.R4 + 6u);
            {
                uint cmpA11 = ctx.R0;
                uint cmpB11 = 8u;
                ctx.C = cmpA11 >= cmpB11;
            }
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5414u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5400u, 2, true);
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5416u, true);
                goto FUN_020C5300_20C5416;
            }
        FUN_020C5300_20C5414:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5400u, 1, true);
            ctx.R0 = 1u;
        FUN_020C5300_20C5416:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5400u, 5, true) + CPUTiming.FetchCycles(0x020C5420u, 15, true);
            // Object+108 is set to 1 here; r0 keeps that 1, and cases 1 and 2 below shift it left
            // by 17.
            Memory.Write32(ctx.R5 + 124u, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R5 + 108u, ctx.R0);
            // The same 6-stride table byte, now times 4, indexes a word table at the literal
            // 0x020C5560 (byte 5 gives base+20); the word read there goes to object+184.
            ctx.R2 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R1 = 6;
            ctx.R3 = ctx.R2;
            uint mulResult9 = ctx.R1 * ctx.R3;
            ctx.R3 = mulResult9;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5558u);
            ctx.R1 = 34624233u;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R2 = ctx.R1 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5560u);
            ctx.R1 = 34637952u;
            ctx.R2 = Loads.Word(ctx.R1 + ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 184;
            Memory.Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 196;
            // Branches on the r3 byte stored at object+196. Value 0 writes 0 to object+188; 1
            // writes 1<<17 = 131072 there; 2 writes 131072 there and 0 to object+192; 3 writes 0
            // there and clears object+108 again. Any other value writes neither field.
            ctx.R1 = Memory.Read8(ctx.R1);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5448u, true);
                goto FUN_020C5300_20C5448;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5420u, 1, true);
            ctx.R1 = 0u;
        // Shared tail for cases 0 and 1: r0 becomes object+188, and the store happens at label
        // 20C5444 with r1 as the value.
        FUN_020C5300_20C5440:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5440u, 2, true);
            // This branch target also gets a block note and event check, because case 1 jumps back
            // here.
            Recomp.NoteBlock(ctx, 0x020C5440u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C5440u);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 188;
        // Case 2 also comes here, with r0 = object+192 and r1 = 0.
        FUN_020C5300_20C5444:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5440u, 2, true);
            Recomp.NoteBlock(ctx, 0x020C5444u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C5444u);
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5472u, true);
            goto FUN_020C5300_20C5472;
        FUN_020C5300_20C5448:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5440u, 2, true);
            {
                uint tmp13 = ctx.R1 - 1u;
                ctx.Z = tmp13 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5440u, 2, true);
                // r0 is still 1, so r1 = 131072.
                ctx.R1 = ctx.R0 << 17;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5440u, true);
                goto FUN_020C5300_20C5440;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5450u, true);
        FUN_020C5300_20C5450:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5440u, 2, true);
            {
                uint tmp14 = ctx.R1 - 2u;
                ctx.Z = tmp14 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5440u, 6, true) + CPUTiming.FetchCycles(0x020C5460u, 2, true);
                ctx.R1 = ctx.R0 << 17;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 188;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 192;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5444u, true);
                goto FUN_020C5300_20C5444;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5464u, true);
        FUN_020C5300_20C5464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5460u, 2, true);
            {
                uint tmp15 = ctx.R1 - 3u;
                ctx.Z = tmp15 == 0;
            }
            if (ctx.Z)
            {
                // Case 3 undoes the object+108 flag set above.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5460u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 188;
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R5 + 108u, ctx.R1);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5472u, true);
            }
        // The word at the caller's sp+0 (sp+176 here) selects the path: non-zero fills a stack
        // block at sp+60, while zero goes to label 20C5494. Every path then calls FUN_020C5080
        // with r0 = object and r1 = the r2 buffer, differing only in r2.
        FUN_020C5300_20C5472:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5460u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 176u);
            {
                uint a = ctx.R0;
                uint b = 0u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5494u, true);
                goto FUN_020C5300_20C5494;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5460u, 4, true);
            // r4 now holds sp+60 and is passed to FUN_01FF865C; that call is charged a flat 2
            // cycles rather than JumpCycles.
            ctx.R4 = ctx.R13 + 60u;
            {
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C5481u;
            Recomp.PushActiveCall(0x020C5480u);
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5480u))
                return;
        FUN_020C5300_20C5480:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5480u, 4, true);
            // FUN_02095118 gets r0 = sp+96, which is 36 bytes into the sp+60 block, and r1 = the
            // caller's sp+0 word. The sp+12 path fills the same offset of its own block (sp+48)
            // directly.
            ctx.R1 = Loads.Word(ctx.R13 + 176u);
            ctx.R0 = ctx.R13 + 96u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118u, true);
            ctx.R14 = 0x020C5489u;
            Recomp.PushActiveCall(0x020C5488u);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5488u))
                return;
        FUN_020C5300_20C5488:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5480u, 3, true);
            // r2 = sp+60 for FUN_020C5080. This path then goes straight to label 20C5526 and
            // leaves object+108 as set above, while the sp+12 path clears it.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            {
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R2 = result;
            }
        // Shared call site for the sp+60 path and the indirect-call path; r0-r2 are set by
        // whichever branch arrives.
        FUN_020C5300_20C548E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5480u, 2, true);
            Recomp.NoteBlock(ctx, 0x020C548Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C548Eu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5080u, true);
            ctx.R14 = 0x020C5493u;
            Recomp.PushActiveCall(0x020C5492u);
            Funcs.FUN_020C5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5492u))
                return;
        FUN_020C5300_20C5492:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5480u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5526u, true);
            goto FUN_020C5300_20C5526;
        // Zero stacked word: looks up the byte at record+7 with FUN_02098988.
        FUN_020C5300_20C5494:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5480u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 7u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988u, true);
            ctx.R14 = 0x020C549Bu;
            Recomp.PushActiveCall(0x020C549Au);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C549Au))
                return;
        FUN_020C5300_20C549A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5480u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 0u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            // A zero result, or a byte at record+8 equal to 34, goes to the sp+12 path at label
            // 20C54B2.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C54B2u, true);
                goto FUN_020C5300_20C54B2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5480u, 1, true) + CPUTiming.FetchCycles(0x020C54A0u, 2, true);
            ctx.R1 = Memory.Read8(ctx.R4 + 8u);
            {
                uint a = ctx.R1;
                uint b = 34u;
                uint tmp = a - b;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C54B2u, true);
                goto FUN_020C5300_20C54B2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54A0u, 3, true);
            // Otherwise calls through the returned object: its first word is read as a table, and
            // the word at table+12 is the target, with the object still in r0. LookupFunc maps
            // that guest address to a handler; unlike the direct calls, no PushActiveCall entry is
            // made around it.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            uint icTarget = ctx.R1;
            ctx.R14 = 0x020C54ABu;
            Scheduler.Cycles += CPUTiming.JumpCycles(icTarget, (icTarget & 1) != 0);
            ctx.R14 = 0x020C54ABu;
            Recomp.LookupFunc(icTarget).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54AAu))
                return;
        FUN_020C5300_20C54AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54A0u, 4, true);
            // The value returned by that call becomes r2 for FUN_020C5080 at label 20C548E, with
            // r0 = object and r1 = the r2 buffer.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R5;
            {
                uint op1 = ctx.R7;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C548Eu, true);
            goto FUN_020C5300_20C548E;
        // Calls FUN_01FF865C on the block at sp+12, charged a flat 2 cycles.
        FUN_020C5300_20C54B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54A0u, 3, true);
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C54B9u;
            Recomp.PushActiveCall(0x020C54B8u);
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54B8u))
                return;
        FUN_020C5300_20C54B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54A0u, 4, true) + CPUTiming.FetchCycles(0x020C54C0u, 1, true);
            // A non-zero byte at object+120 gives 18<<16 = 1179648 at label 20C54C6; zero gives
            // the literal at 0x020C5564. Either value is stored at sp+48, 36 bytes into the sp+12
            // block.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120;
            ctx.R0 = Memory.Read8(ctx.R0);
            {
                uint a = ctx.R0;
                uint b = 0u;
                uint tmp = a - b;
                ctx.Z = tmp == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ tmp)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C54C6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54C0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5564u);
                ctx.R0 = 4294836224u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C54CAu, true);
                goto FUN_020C5300_20C54CA;
            }
        FUN_020C5300_20C54C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54C0u, 2, true);
            ctx.R0 = 18u;
            {
                uint shifted = ctx.R0 << 16;
                ctx.C = (ctx.R0 & 0x10000u) != 0;
                ctx.R0 = shifted;
            }
        FUN_020C5300_20C54CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54C0u, 5, true);
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            // r0 and r4 are both 192; r4 keeps the value for the repeat call, because r0 is
            // overwritten by each result.
            ctx.R0 = 192u;
            {
                uint movLoad4 = 192u;
                ctx.N = (int)movLoad4 < 0;
                ctx.Z = movLoad4 == 0;
                ctx.R4 = movLoad4;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x020C54D5u;
            Recomp.PushActiveCall(0x020C54D4u);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54D4u))
                return;
        FUN_020C5300_20C54D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54C0u, 2, true);
            // The first FUN_02034920 result is only tested: zero continues at label 20C54F0, and
            // non-zero calls it again with 192 and uses that second result.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C54F0u, true);
                goto FUN_020C5300_20C54F0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54C0u, 3, true);
            {
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x020C54DFu;
            Recomp.PushActiveCall(0x020C54DEu);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54DEu))
                return;
        FUN_020C5300_20C54DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54C0u, 1, true) + CPUTiming.FetchCycles(0x020C54E0u, 2, true);
            {
                // Shifts the result left by 12 (for example, 3 becomes 12288) before FUN_020182C8,
                // whose call is costed with the Thumb flag false.
                uint shifted = ctx.R0 << 12;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R0 & 0x100000u) != 0;
                ctx.R0 = shifted;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x020C54E5u;
            Recomp.PushActiveCall(0x020C54E4u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54E4u))
                return;
        FUN_020C5300_20C54E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54E0u, 5, true);
            {
                // This path passes the FUN_020182C8 result as r1 and 63<<24 = 1056964608 as r0 to
                // FUN_02018F44.
                uint op1 = ctx.R0;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R0 = 63u;
            {
                uint shifted = ctx.R0 << 24;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R0 & 0x100u) != 0;
                ctx.R0 = shifted;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
            ctx.R14 = 0x020C54EFu;
            Recomp.PushActiveCall(0x020C54EEu);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54EEu))
                return;
        FUN_020C5300_20C54EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5504u, true);
            goto FUN_020C5300_20C5504;
        // Zero-result path: the same 192 call, shift and FUN_020182C8 call, but the result stays
        // in r0 and 63<<24 goes in r1 for FUN_02019174, the reverse of the other path's operand
        // order.
        FUN_020C5300_20C54F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54E0u, 3, true);
            {
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x020C54F7u;
            Recomp.PushActiveCall(0x020C54F6u);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54F6u))
                return;
        FUN_020C5300_20C54F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54E0u, 3, true);
            {
                uint shifted = ctx.R0 << 12;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R0 & 0x100000u) != 0;
                ctx.R0 = shifted;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x020C54FDu;
            Recomp.PushActiveCall(0x020C54FCu);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C54FCu))
                return;
        FUN_020C5300_20C54FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C54E0u, 2, true) + CPUTiming.FetchCycles(0x020C5500u, 2, true);
            ctx.R1 = 63u;
            {
                uint shifted = ctx.R1 << 24;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R1 & 0x100u) != 0;
                ctx.R1 = shifted;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
            ctx.R14 = 0x020C5505u;
            Recomp.PushActiveCall(0x020C5504u);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5504u))
                return;
        FUN_020C5300_20C5504:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5500u, 2, true);
            // Both paths meet here and pass their r0 result to FUN_020189D8.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
            ctx.R14 = 0x020C5509u;
            Recomp.PushActiveCall(0x020C5508u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5508u))
                return;
        FUN_020C5300_20C5508:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5500u, 12, true) + CPUTiming.FetchCycles(0x020C5520u, 1, true);
            // Stores the FUN_020189D8 result at sp+52, and half of it rounded toward zero plus
            // 2<<14 = 32768 at sp+56. Adding the sign bit before the arithmetic shift gives the
            // toward-zero rounding: -5 becomes -4 then -2, giving 32766, and 7 gives 3, giving
            // 32771.
            ctx.R1 = ctx.R0 >> 31;
            ctx.R1 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R0 = 2u;
            ctx.R1 = (uint)((int)ctx.R1 >> 1);
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                uint op1 = ctx.R7;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            // FUN_020C5080 gets r0 = object, r1 = the r2 buffer and r2 = sp+12, the block filled
            // at offsets 36, 40 and 44.
            ctx.R2 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5080u, true);
            ctx.R14 = 0x020C5523u;
            Recomp.PushActiveCall(0x020C5522u);
            Funcs.FUN_020C5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5522u))
                return;
        FUN_020C5300_20C5522:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5520u, 2, true);
            // After this path's call, object+108 is cleared.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 108u, ctx.R0);
        // Every path meets here; if FUN_020C4980(object) returns zero, the last two calls are
        // skipped.
        FUN_020C5300_20C5526:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5520u, 3, true);
            {
                uint op1 = ctx.R5;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4980u, true);
            ctx.R14 = 0x020C552Du;
            Recomp.PushActiveCall(0x020C552Cu);
            Funcs.FUN_020C4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C552Cu))
                return;
        FUN_020C5300_20C552C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5520u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C554Au, true);
                goto FUN_020C5300_20C554A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5520u, 8, true) + CPUTiming.FetchCycles(0x020C5540u, 1, true);
            // Calls FUN_020C499C with r0 = object, r1 = 0, r2 = 0, r3 = 1<<12 = 4096 and stacked
            // words 0 and 1 at sp and sp+4, reusing the slots that held the FUN_020C42D0
            // arguments.
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R3 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R3);
            {
                uint op1 = ctx.R5;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R2 = 0u;
            {
                uint shifted = ctx.R3 << 12;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R3 & 0x100000u) != 0;
                ctx.R3 = shifted;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C499Cu, true);
            ctx.R14 = 0x020C5543u;
            Recomp.PushActiveCall(0x020C5542u);
            Funcs.FUN_020C499C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C5542u))
                return;
        FUN_020C5300_20C5542:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C5540u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C5568u);
            // Then calls FUN_020C4A2C with r0 = object and r1 = the literal at 0x020C5568.
            ctx.R1 = 34655652u;
            {
                uint op1 = ctx.R5;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A2Cu, true);
            ctx.R14 = 0x020C554Bu;
            Recomp.PushActiveCall(0x020C554Au);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C554Au))
                return;
        // r0 = object is the return value. The frame is released by adding 156 and popping r4-r7
        // and the return address from the five words pushed at entry, which leaves sp at its entry
        // value.
        FUN_020C5300_20C554A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C5540u, 3, true);
            {
                uint op1 = ctx.R5;
                uint op2 = 0u;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R13 = ctx.R13 + 156;
            uint epilogueAddr = ctx.R13;
            uint epAddr = epilogueAddr;
            ctx.R4 = Memory.Read32(epAddr + 0u);
            ctx.R5 = Memory.Read32(epAddr + 4u);
            ctx.R6 = Memory.Read32(epAddr + 8u);
            ctx.R7 = Memory.Read32(epAddr + 12u);
            uint popTarget = Memory.Read32(epAddr + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(epAddr, 5, false);
            ctx.R13 = epilogueAddr + 20;
            uint retTarget = popTarget;
            Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1) != 0);
            // A popped address equal to the caller's lr, ignoring bit 0, is a normal return.
            if ((retTarget & ~1u) == savedNsaLr)
                goto FUN_020C5300_Return;
            uint cleanTarget = retTarget & ~1u;
            // A popped address that is one of this function's labels continues at that label.
            switch (cleanTarget)
            {
                case 0x020C532Eu: goto FUN_020C5300_20C532E;
                case 0x020C5378u: goto FUN_020C5300_20C5378;
                case 0x020C538Cu: goto FUN_020C5300_20C538C;
                case 0x020C5394u: goto FUN_020C5300_20C5394;
                case 0x020C53A6u: goto FUN_020C5300_20C53A6;
                case 0x020C53B4u: goto FUN_020C5300_20C53B4;
                case 0x020C53DCu: goto FUN_020C5300_20C53DC;
                case 0x020C5402u: goto FUN_020C5300_20C5402;
                case 0x020C5404u: goto FUN_020C5300_20C5404;
                case 0x020C5414u: goto FUN_020C5300_20C5414;
                case 0x020C5416u: goto FUN_020C5300_20C5416;
                case 0x020C5440u: goto FUN_020C5300_20C5440;
                case 0x020C5444u: goto FUN_020C5300_20C5444;
                case 0x020C5448u: goto FUN_020C5300_20C5448;
                case 0x020C5450u: goto FUN_020C5300_20C5450;
                case 0x020C5464u: goto FUN_020C5300_20C5464;
                case 0x020C5472u: goto FUN_020C5300_20C5472;
                case 0x020C548Eu: goto FUN_020C5300_20C548E;
                case 0x020C5494u: goto FUN_020C5300_20C5494;
                case 0x020C54AAu: goto FUN_020C5300_20C54AA;
                case 0x020C54B2u: goto FUN_020C5300_20C54B2;
                case 0x020C54C6u: goto FUN_020C5300_20C54C6;
                case 0x020C54CAu: goto FUN_020C5300_20C54CA;
                case 0x020C54F0u: goto FUN_020C5300_20C54F0;
                case 0x020C5504u: goto FUN_020C5300_20C5504;
                case 0x020C5526u: goto FUN_020C5300_20C5526;
                case 0x020C554Au: goto FUN_020C5300_20C554A;
            }
            // Any other address inside 0x020C5302-0x020C556B has no label, so it is reported
            // through Recomp.JumpError with 0x020C554E as the jump site.
            if (cleanTarget >= 0x020C5302u && cleanTarget <= 0x020C556Bu)
                throw Recomp.JumpError("FUN_020C5300", 0x020C554Eu, retTarget);
            // Addresses outside the function are reached through IndirectJump, after which
            // TailJump receives the current lr and the caller's saved lr.
            uint epLR = ctx.R14;
            Recomp.IndirectJump(ctx, retTarget);
            Recomp.TailJump(ctx, epLR, savedNsaLr);
        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address: an even address
        // returns in ARM state and an odd one in Thumb state.
        FUN_020C5300_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retTarget & 1u) << 5), 255);
        }
    }
}
