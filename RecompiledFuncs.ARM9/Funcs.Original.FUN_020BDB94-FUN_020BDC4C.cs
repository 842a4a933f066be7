/*
 * Four ARM9 routines run as C# over a shared RecompContext, and all follow one pattern. Each saves
 * registers and the link register on the emulated stack and passes its incoming R0 through
 * FUN_020A532C. It then builds a 16-byte block on the stack from that result and the original R0,
 * and hands the block's address to FUN_02032D04 with R1 set to 0 or 1. The routines differ in what
 * they do with the results: they store two words into a fixed table, set or clear bit 2 of a word,
 * or forward to FUN_020BD548 or FUN_020BD918. Cycles are charged to Scheduler.Cycles throughout.
 * Each call site registers a resume address so that an interrupted call can re-enter at the label
 * after it.
 */
using System;
using System.Runtime;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;


namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_02032D04 on the stack block twice, first with R1 = 0 and then with R1 = 1. It
        /// stores the two results at offsets 40 and 44 from the fixed address 35250752 and leaves 0
        /// in R0.
        /// </summary>
        public static void FUN_020BDB94(RecompContext ctx) {
            Recomp.NoteEntry(34331540u);
            // l8 is the caller's return address with bit 0 cleared. The epilogue compares the
            // popped return address against it to tell a plain return from a changed one.
            System.UInt32 l8 = ctx.R14 & 0xfffffffe;
            // A pending resume is matched against each call site's resume address in turn. A match
            // jumps to the label just after that call, so the prologue and earlier calls are not
            // run again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34331550u)) goto L0;
                if (Recomp.TakePendingResume(34331568u)) goto L1;
                if (Recomp.TakePendingResume(34331578u)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331520u, 5, true);
            Recomp.NoteBlock(ctx, 34331540u);
            // Pending scheduler events run here, once the cycle counter has reached NextEvent,
            // before this method touches any registers or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34331540u);
            System.UInt32 l41 = ctx.R13;
            System.UInt32 l53 = l41 - 16;
            // R3, R4, R5 and R14 go to four consecutive words at R13 - 16, lowest register at the
            // lowest address. This is the same order the epilogue reads them back in.
            Memory.Write32(l53, ctx.R3);
            Memory.Write32(l53 + 4, ctx.R4);
            Memory.Write32(l53 + 8, ctx.R5);
            Memory.Write32(l53 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l53, 4, true);
            ctx.R13 = l41 - 16;
            // Reserves 16 more bytes for the block built after the first call. The epilogue adds
            // these bytes back before it pops the saved registers.
            ctx.R13 = ctx.R13 - 16;
            System.UInt32 l581 = ctx.R0;
            System.UInt32 l591 = 0;
            // Adding zero copies R0 into R4 with move-like flags. N and Z follow the value, while
            // C and V always come out false: l60 equals l581, so both comparisons and the XOR
            // terms give false.
            System.UInt32 l60 = unchecked(l581 + l591);
            ctx.N = (System.Int32) l60 < 0;
            ctx.Z = l60 == 0;
            ctx.C = l60 < l581;
            ctx.V = (System.Int32) ((l581 ^ l60) & (l591 ^ l60)) < 0;
            ctx.R4 = l60;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // The return address is the resume address plus one, 34331550 + 1 = 34331551, with bit
            // 0 marking a Thumb return. TakePendingResume and TryResumeAt use the even value.
            ctx.R14 = 34331551u;
            Recomp.PushActiveCall(34331550u);
        FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this call site is not accepted as the place to
            // resume, the method returns at once, leaving the unwind to outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331550u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331520u, 1, true) + CPUTiming.FetchCycles(34331552u, 8, true);
            // R5 is one of the registers this method saved, so it keeps the block address across
            // both FUN_02032D04 calls while R0 and R1 are reused for arguments.
            ctx.R5 = ctx.R13;
            // The block holds the FUN_020A532C result at offsets 0 and 8, and the original R0
            // (kept in R4) at offsets 4 and 12. R0 then gets the block's address and R1 gets 0.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            System.UInt32 l801 = ctx.R5;
            System.UInt32 l811 = 0;
            System.UInt32 l82 = unchecked(l801 + l811);
            ctx.C = l82 < l801;
            ctx.V = (System.Int32) ((l801 ^ l82) & (l811 ^ l82)) < 0;
            ctx.R0 = l82;
            System.UInt32 l861 = 0;
            ctx.N = (System.Int32) l861 < 0;
            ctx.Z = l861 == 0;
            ctx.R1 = l861;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34331569u;
            Recomp.PushActiveCall(34331568u);
        FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331568u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331552u, 5, true);
            // Keeps the first result in R4, since the second call, made with R1 = 1, overwrites
            // R0.
            ctx.R4 = ctx.R0;
            System.UInt32 l881 = ctx.R5;
            System.UInt32 l891 = 0;
            System.UInt32 l90 = unchecked(l881 + l891);
            ctx.C = l90 < l881;
            ctx.V = (System.Int32) ((l881 ^ l90) & (l891 ^ l90)) < 0;
            ctx.R0 = l90;
            System.UInt32 l931 = 1;
            ctx.N = (System.Int32) l931 < 0;
            ctx.Z = l931 == 0;
            ctx.R1 = l931;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34331579u;
            Recomp.PushActiveCall(34331578u);
        FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331578u)) return;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34331552u, 3, true) + CPUTiming.FetchCycles(34331584u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34331592u);
            // The first result goes to 35250752 + 40 and the second to 35250752 + 44. R0 is then
            // cleared as the return value.
            ctx.R1 = 35250752;
            Memory.Write32(ctx.R1 + 40, ctx.R4);
            Memory.Write32(ctx.R1 + 44, ctx.R0);
            System.UInt32 l941 = 0;
            ctx.N = (System.Int32) l941 < 0;
            ctx.Z = l941 == 0;
            ctx.R0 = l941;
            // Releases the 16-byte block, then pops the saved registers. The fourth word is the
            // return address, which goes into l971 rather than into a register.
            ctx.R13 = ctx.R13 + 16;
            System.UInt32 l951 = ctx.R13;
            System.UInt32 l96 = l951;
            ctx.R3 = Memory.Read32(l96);
            ctx.R4 = Memory.Read32(l96 + 4);
            ctx.R5 = Memory.Read32(l96 + 8);
            System.UInt32 l971 = Memory.Read32(l96 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l96, 4, false);
            ctx.R13 = l951 + 16;
            // Charges a jump to the popped address, using Thumb timing when its bit 0 is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(l971, (l971 & 1) != 0);
            if ((l971 & 4294967294u) != l8) {
                // The unsigned check (x - 34331542) < 54 throws only for addresses 34331542
                // through 34331595. Lower addresses wrap to large values and go on to
                // IndirectJump.
                if ((l971 & 4294967294u) - 34331542 < 54) throw Recomp.JumpError("FUN_020BDB94", 34331588u, l971);
                System.UInt32 l981 = ctx.R14;
                Recomp.IndirectJump(ctx, l971);
                Recomp.TailJump(ctx, l981, l8);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is copied from bit 0 of the popped return
            // address, so the caller resumes in the instruction set its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((l971 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02032D04 once with R1 = 0. It sets bit 2 of the word at 35298056 + 4 when the
        /// result is nonzero and clears it when the result is zero, then leaves 0 in R0.
        /// </summary>
        public static void FUN_020BDBCC(RecompContext ctx) {
            Recomp.NoteEntry(34331596u);
            System.UInt32 l8 = ctx.R14 & 0xfffffffe;
            // Declared before the resume jumps so that the popped return address is still in scope
            // after the loop, where it sets the Thumb bit.
            System.UInt32 l931;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34331606u)) goto L0;
                if (Recomp.TakePendingResume(34331626u)) goto L1;
                if (Recomp.TakePendingResume(34331632u)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331584u, 5, true);
            Recomp.NoteBlock(ctx, 34331596u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34331596u);
            System.UInt32 l41 = ctx.R13;
            System.UInt32 l53 = l41 - 8;
            Memory.Write32(l53, ctx.R4);
            Memory.Write32(l53 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l53, 2, true);
            ctx.R13 = l41 - 8;
            // After the two-word push, 16 more bytes are reserved for the same four-word block
            // layout used by the other routines.
            ctx.R13 = ctx.R13 - 16;
            System.UInt32 l551 = ctx.R0;
            System.UInt32 l561 = 0;
            System.UInt32 l57 = unchecked(l551 + l561);
            ctx.N = (System.Int32) l57 < 0;
            ctx.Z = l57 == 0;
            ctx.C = l57 < l551;
            ctx.V = (System.Int32) ((l551 ^ l57) & (l561 ^ l57)) < 0;
            ctx.R4 = l57;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 34331607u;
            Recomp.PushActiveCall(34331606u);
        FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331606u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331584u, 5, true) + CPUTiming.FetchCycles(34331616u, 5, true);
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            System.UInt32 l771 = ctx.R1;
            System.UInt32 l781 = 0;
            System.UInt32 l79 = unchecked(l771 + l781);
            ctx.C = l79 < l771;
            ctx.V = (System.Int32) ((l771 ^ l79) & (l781 ^ l79)) < 0;
            ctx.R0 = l79;
            ctx.R1 = 0;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            System.UInt32 l831 = 0;
            ctx.N = (System.Int32) l831 < 0;
            ctx.Z = l831 == 0;
            // R4 becomes the flag, preset to 0. It is set to 1 below only when FUN_02032D04
            // returns nonzero.
            ctx.R4 = l831;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34331627u;
            Recomp.PushActiveCall(34331626u);
        FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331626u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331616u, 2, true);
            System.UInt32 l841 = ctx.R0;
            System.UInt32 l851 = 0;
            // Subtracting zero only tests R0. Z is set exactly when the call returned 0, and V
            // always comes out false.
            System.UInt32 l861 = unchecked(l841 - l851);
            ctx.Z = l861 == 0;
            ctx.V = (System.Int32) ((l841 ^ l851) & (l841 ^ l861)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331632u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34331616u, 1, true);
                ctx.R4 = 1;
            }
            L2:
            for (;;) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34331616u, 8, true) + CPUTiming.FetchCycles(34331648u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34331656u);
                ctx.R1 = 35298056;
                ctx.R0 = 4;
                ctx.R2 = Loads.Word(ctx.R1 + 4);
                // Clearing bit 2 (mask 4) of the loaded word lets the OR below alone decide that
                // bit. All other bits are written back unchanged.
                ctx.R2 = ctx.R2 & ~ctx.R0;
                // Moves bit 0 of R4 to bit 2. With R4 = 1, 1 << 31 gives 0x80000000 and >> 29
                // gives 4; with R4 = 0 the result is 0. C takes bit 28, the last bit shifted out.
                ctx.R0 = ctx.R4 << 31;
                System.UInt32 l891 = ctx.R0 >> 29;
                ctx.C = (ctx.R0 & 0x10000000) != 0;
                ctx.R0 = l891;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1 + 4, ctx.R0);
                System.UInt32 l901 = 0;
                ctx.N = (System.Int32) l901 < 0;
                ctx.Z = l901 == 0;
                ctx.R0 = l901;
                // The block is released before the pop. If the loop runs again, R13 moves up by
                // another 24 bytes.
                ctx.R13 = ctx.R13 + 16;
                System.UInt32 l911 = ctx.R13;
                System.UInt32 l92 = l911;
                ctx.R4 = Memory.Read32(l92);
                l931 = Memory.Read32(l92 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(l92, 2, false);
                ctx.R13 = l911 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(l931, (l931 & 1) != 0);
                if ((l931 & 4294967294u) != l8) {
                    if ((l931 & 4294967294u) == 34331632) continue;
                    // Only addresses 34331598 through 34331659 throw. L2 itself is handled by the
                    // check just above.
                    if ((l931 & 4294967294u) - 34331598 < 62) throw Recomp.JumpError("FUN_020BDBCC", 34331652u, l931);
                    System.UInt32 l941 = ctx.R14;
                    Recomp.IndirectJump(ctx, l931);
                    Recomp.TailJump(ctx, l941, l8);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((l931 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02032D04 with R1 = 0 and then with R1 = 1. It passes the first result in R0
        /// and a flag in R1 to FUN_020BD548, where the flag is 1 if the second result is nonzero
        /// and 0 otherwise. R0 is 0 on return.
        /// </summary>
        public static void FUN_020BDC0C(RecompContext ctx) {
            Recomp.NoteEntry(34331660u);
            System.UInt32 l8 = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34331670u)) goto L0;
                if (Recomp.TakePendingResume(34331690u)) goto L1;
                if (Recomp.TakePendingResume(34331702u)) goto L2;
                if (Recomp.TakePendingResume(34331708u)) goto L3;
                if (Recomp.TakePendingResume(34331716u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331648u, 5, true);
            Recomp.NoteBlock(ctx, 34331660u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34331660u);
            System.UInt32 l41 = ctx.R13;
            System.UInt32 l53 = l41 - 16;
            Memory.Write32(l53, ctx.R4);
            Memory.Write32(l53 + 4, ctx.R5);
            Memory.Write32(l53 + 8, ctx.R6);
            Memory.Write32(l53 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l53, 4, true);
            ctx.R13 = l41 - 16;
            // Pushes four words, R4 through R6 and R14, then reserves the 16-byte block.
            ctx.R13 = ctx.R13 - 16;
            System.UInt32 l581 = ctx.R0;
            System.UInt32 l591 = 0;
            System.UInt32 l60 = unchecked(l581 + l591);
            ctx.N = (System.Int32) l60 < 0;
            ctx.Z = l60 == 0;
            ctx.C = l60 < l581;
            ctx.V = (System.Int32) ((l581 ^ l60) & (l591 ^ l60)) < 0;
            ctx.R4 = l60;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 34331671u;
            Recomp.PushActiveCall(34331670u);
        FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331670u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331648u, 5, true) + CPUTiming.FetchCycles(34331680u, 5, true);
            ctx.R5 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            System.UInt32 l801 = ctx.R5;
            System.UInt32 l811 = 0;
            System.UInt32 l82 = unchecked(l801 + l811);
            ctx.C = l82 < l801;
            ctx.V = (System.Int32) ((l801 ^ l82) & (l811 ^ l82)) < 0;
            ctx.R0 = l82;
            ctx.R1 = 0;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            System.UInt32 l861 = 0;
            ctx.N = (System.Int32) l861 < 0;
            ctx.Z = l861 == 0;
            // R6 holds 0 as the fallback flag. It is a saved register, so it survives both
            // FUN_02032D04 calls.
            ctx.R6 = l861;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34331691u;
            Recomp.PushActiveCall(34331690u);
        FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331690u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331680u, 6, true);
            // Keeps the first result in R4, where it becomes FUN_020BD548's first argument.
            ctx.R4 = ctx.R0;
            System.UInt32 l881 = ctx.R5;
            System.UInt32 l891 = 0;
            System.UInt32 l90 = unchecked(l881 + l891);
            ctx.C = l90 < l881;
            ctx.V = (System.Int32) ((l881 ^ l90) & (l891 ^ l90)) < 0;
            ctx.R0 = l90;
            ctx.R1 = 1;
            System.UInt32 l931 = 1;
            ctx.N = (System.Int32) l931 < 0;
            ctx.Z = l931 == 0;
            // R5 is preset to 1 and is replaced by R6's 0 only when the second call returns zero.
            // For example, a second result of 7 leaves R1 = 1 at the FUN_020BD548 call.
            ctx.R5 = l931;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34331703u;
            Recomp.PushActiveCall(34331702u);
        FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331702u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331680u, 2, true);
            System.UInt32 l941 = ctx.R0;
            ctx.Z = l941 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331708u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34331680u, 1, true);
                ctx.R5 = ctx.R6;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331680u, 2, true) + CPUTiming.FetchCycles(34331712u, 2, true);
            // Sets up FUN_020BD548's arguments: R0 is the first FUN_02032D04 result and R1 is the
            // 0-or-1 flag. Its flags follow R1.
            ctx.R0 = ctx.R4;
            System.UInt32 l981 = ctx.R5;
            System.UInt32 l991 = 0;
            System.UInt32 l100 = unchecked(l981 + l991);
            ctx.N = (System.Int32) l100 < 0;
            ctx.Z = l100 == 0;
            ctx.C = l100 < l981;
            ctx.V = (System.Int32) ((l981 ^ l100) & (l991 ^ l100)) < 0;
            ctx.R1 = l100;
            Scheduler.Cycles += CPUTiming.JumpCycles(34329928u, true);
            ctx.R14 = 34331717u;
            Recomp.PushActiveCall(34331716u);
        FUN_020BD548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331716u)) return;
            L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34331712u, 3, true);
            System.UInt32 l1011 = 0;
            ctx.N = (System.Int32) l1011 < 0;
            ctx.Z = l1011 == 0;
            ctx.R0 = l1011;
            ctx.R13 = ctx.R13 + 16;
            System.UInt32 l1021 = ctx.R13;
            System.UInt32 l103 = l1021;
            ctx.R4 = Memory.Read32(l103);
            ctx.R5 = Memory.Read32(l103 + 4);
            ctx.R6 = Memory.Read32(l103 + 8);
            System.UInt32 l1061 = Memory.Read32(l103 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l103, 4, false);
            ctx.R13 = l1021 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(l1061, (l1061 & 1) != 0);
            if ((l1061 & 4294967294u) != l8) {
                // A popped address equal to L3's 34331708 runs the FUN_020BD548 call again, with
                // R4 and R5 as they were just popped, instead of returning.
                if ((l1061 & 4294967294u) == 34331708) goto L3;
                // Only addresses 34331662 through 34331721 throw.
                if ((l1061 & 4294967294u) - 34331662 < 60) throw Recomp.JumpError("FUN_020BDC0C", 34331720u, l1061);
                System.UInt32 l1071 = ctx.R14;
                Recomp.IndirectJump(ctx, l1061);
                Recomp.TailJump(ctx, l1071, l8);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((l1061 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02032D04 once with R1 = 0 and passes its result straight to FUN_020BD918 in
        /// R0, then returns 0.
        /// </summary>
        public static void FUN_020BDC4C(RecompContext ctx) {
            Recomp.NoteEntry(34331724u);
            System.UInt32 l8 = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34331734u)) goto L0;
                if (Recomp.TakePendingResume(34331752u)) goto L1;
                if (Recomp.TakePendingResume(34331756u)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331712u, 5, true);
            Recomp.NoteBlock(ctx, 34331724u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34331724u);
            System.UInt32 l41 = ctx.R13;
            System.UInt32 l53 = l41 - 8;
            Memory.Write32(l53, ctx.R4);
            Memory.Write32(l53 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l53, 2, true);
            ctx.R13 = l41 - 8;
            ctx.R13 = ctx.R13 - 16;
            System.UInt32 l551 = ctx.R0;
            System.UInt32 l561 = 0;
            System.UInt32 l57 = unchecked(l551 + l561);
            ctx.N = (System.Int32) l57 < 0;
            ctx.Z = l57 == 0;
            ctx.C = l57 < l551;
            ctx.V = (System.Int32) ((l551 ^ l57) & (l561 ^ l57)) < 0;
            ctx.R4 = l57;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 34331735u;
            Recomp.PushActiveCall(34331734u);
        FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331734u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331712u, 5, true) + CPUTiming.FetchCycles(34331744u, 4, true);
            // This routine needs the block address for only one call, so R1 carries it briefly
            // instead of a saved register.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            System.UInt32 l771 = ctx.R1;
            System.UInt32 l781 = 0;
            System.UInt32 l79 = unchecked(l771 + l781);
            ctx.C = l79 < l771;
            ctx.V = (System.Int32) ((l771 ^ l79) & (l781 ^ l79)) < 0;
            ctx.R0 = l79;
            System.UInt32 l831 = 0;
            ctx.N = (System.Int32) l831 < 0;
            ctx.Z = l831 == 0;
            ctx.R1 = l831;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 34331753u;
            Recomp.PushActiveCall(34331752u);
        FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331752u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331744u, 2, true);
            // No registers are set between the two calls, so FUN_020BD918 receives R0 and R1
            // exactly as FUN_02032D04 returned them.
            Scheduler.Cycles += CPUTiming.JumpCycles(34330904u, true);
            ctx.R14 = 34331757u;
            Recomp.PushActiveCall(34331756u);
        FUN_020BD918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331756u)) return;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34331744u, 3, true);
            System.UInt32 l841 = 0;
            ctx.N = (System.Int32) l841 < 0;
            ctx.Z = l841 == 0;
            ctx.R0 = l841;
            // After FUN_020BD918 returns, only R4 and the return address were saved, so the block
            // and that two-word frame are released together.
            ctx.R13 = ctx.R13 + 16;
            System.UInt32 l851 = ctx.R13;
            System.UInt32 l86 = l851;
            ctx.R4 = Memory.Read32(l86);
            System.UInt32 l881 = Memory.Read32(l86 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l86, 2, false);
            ctx.R13 = l851 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(l881, (l881 & 1) != 0);
            if ((l881 & 4294967294u) != l8) {
                // Only addresses 34331726 through 34331761 throw. Any other unexpected address
                // goes through IndirectJump and TailJump.
                if ((l881 & 4294967294u) - 34331726 < 36) throw Recomp.JumpError("FUN_020BDC4C", 34331760u, l881);
                System.UInt32 l891 = ctx.R14;
                Recomp.IndirectJump(ctx, l881);
                Recomp.TailJump(ctx, l891, l8);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((l881 & 1) << 5), 0xFF);
        }
    }
}
