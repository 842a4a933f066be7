/*
 * Runs three guest routines against an emulated ARM register context (RecompContext), charging
 * approximate cycle costs to Scheduler.Cycles as each step executes. Each routine pushes registers
 * onto the guest stack at R13 and fills R0–R3 plus one word at [SP] before each call. It then
 * calls FUN_0201ABF0, FUN_0201AA80 and a few other helpers in a fixed order, pops the saved words
 * and returns through the popped link value. Every call site is bracketed by
 * PushActiveCall/PopActiveCall and gets a label. When Recomp has a pending resume, a routine jumps
 * straight to the matching label and skips the prologue. During unwinding, a routine returns early
 * unless TryResumeAt accepts that call site.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Makes three calls in a row: FUN_0202504C with R0 = 0x212188C, then FUN_0201ABF0 with R1
        /// = 3, R2 = 16 and a fifth word at [SP], then FUN_0201AA80 with R0 = 0. The callees'
        /// results in R0 are not kept.
        /// </summary>
        public static void FUN_020DD21C(RecompContext ctx) {
            Recomp.NoteEntry(0x20dd21c);
            // The entry link with bit 0 cleared, kept so the exit can tell a plain return from a
            // redirected one. For example, R14 = 0x02001235 gives funcReturn = 0x02001234.
            var funcReturn = ctx.R14 & ~1u;
            // A pending resume jumps past the push and cycle charges to the instruction after the
            // named call. The guest stack frame must therefore already exist from the earlier run.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20dd224)) goto L_20dd224;
                if (Recomp.TakePendingResume(0x20dd234)) goto L_20dd234;
                if (Recomp.TakePendingResume(0x20dd23e)) goto L_20dd23e;
            }
            // The prologue fetch cost is charged first, so HandleEvents sees the cycle count for
            // the block before any register or memory change is made.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd200, 2, true) + CPUTiming.FetchCycles(0x20dd220, 2, true);
            Recomp.NoteBlock(ctx, 0x20dd21c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20dd21c);
            // Pushes R3 and R14 as two words at SP-8 and SP-4. SP is lowered only after both
            // writes, so the stores use the old SP as their base.
            uint l00000110 = ctx.R13;
            uint l00000114 = l00000110 - 8u;
            Memory.Write32(l00000114, ctx.R3);
            Memory.Write32(l00000114 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l00000114, 2, true);
            ctx.R13 = l00000110 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd240);
            ctx.R0 = 0x212188Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202504c, true);
            // The link value is odd (0x20dd225), marking a Thumb-state return. PushActiveCall
            // records the even address 0x20dd224, which is also the resume label.
            ctx.R14 = 0x20dd225;
            Recomp.PushActiveCall(0x20dd224);
            Funcs.FUN_0202504C(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding, execution continues here only when TryResumeAt
            // accepts 0x20dd224. Otherwise the method returns with the guest stack still lowered
            // by 8.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd224)) return;
            }
            L_20dd224:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd220, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd244);
            ctx.R0 = 0x2024F91u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd248);
            ctx.R3 = 0x2025069u;
            // Puts the fifth argument at [SP], which is the slot where R3 was saved. This means
            // the exit pop loads R3 from whatever that slot holds at that point, not from the
            // caller's R3.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd24c);
            ctx.R0 = 0x21218ACu;
            ctx.R1 = 3u;
            // Sets N and Z as a flag-setting move does. With 16, both come out false, and C and V
            // keep their earlier values.
            uint l00000140 = 16u;
            ctx.N = (int)l00000140 < 0;
            ctx.Z = l00000140 == 0;
            ctx.R2 = l00000140;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201abf0, true);
            ctx.R14 = 0x20dd235;
            Recomp.PushActiveCall(0x20dd234);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd234)) return;
            }
            L_20dd234:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd220, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd250);
            ctx.R1 = 0x202507Du;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd254);
            ctx.R2 = 0x2121840u;
            // A zero move sets Z true and N false before R0 = 0 is passed to FUN_0201AA80.
            uint l0000015c = 0u;
            ctx.N = (int)l0000015c < 0;
            ctx.Z = l0000015c == 0;
            ctx.R0 = l0000015c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aa80, true);
            ctx.R14 = 0x20dd23f;
            Recomp.PushActiveCall(0x20dd23e);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd23e)) return;
            }
            L_20dd23e:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20dd220, 1, true);
            uint l0000016c = ctx.R13;
            uint l00000170 = l0000016c;
            ctx.R3 = Memory.Read32(l00000170);
            // The saved R14 word from the push at SP+4 becomes the return target. Its bit 0
            // decides the state on return.
            uint l0000017c = Memory.Read32(l00000170 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l00000170, 2, false);
            ctx.R13 = l0000016c + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(l0000017c, (l0000017c & 1) != 0);
            // A popped target that matches the entry link after masking is treated as a normal
            // return and goes straight to the CPSR update.
            if ((l0000017c & ~1u) != funcReturn) {
                // The unsigned subtraction makes this a single range test covering 0x020DD21E up
                // to, but not including, 0x020DD258 (0x020DD21E + 58). Targets below the start
                // wrap to large values and fail the test. A target inside this routine's own body
                // is reported through JumpError instead of being followed.
                if ((l0000017c & ~1u) - 0x020DD21Eu < 58u) {
                    throw Recomp.JumpError("FUN_020DD21C", 0x20dd23e, l0000017c);
                }
                // R14 is captured before IndirectJump runs, so TailJump gets the value it had at
                // the pop, whatever the jump leaves in ctx.
                var l00000184 = ctx.R14;
                Recomp.IndirectJump(ctx, l0000017c);
                Recomp.TailJump(ctx, l00000184, funcReturn);
            }
            // Only the T bit (CPSR bit 5) is rewritten, from bit 0 of the return address. All other
            // CPSR bits are kept by the mask.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((l0000017c & 1u) << 5), 255);
        }
        /// <summary>
        /// Calls FUN_0201ABF0 (R1 = 24, R2 = 1076, fifth word at [SP]), then FUN_0201AA80 with R0 =
        /// 0. It then calls FUN_020250CC and FUN_0201AA80, both with R0 = 0x2121CF4 held in R4.
        /// </summary>
        public static void FUN_020DD258(RecompContext ctx) {
            Recomp.NoteEntry(0x20dd258);
            var funcReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20dd26a)) goto L_20dd26a;
                if (Recomp.TakePendingResume(0x20dd274)) goto L_20dd274;
                if (Recomp.TakePendingResume(0x20dd27c)) goto L_20dd27c;
                if (Recomp.TakePendingResume(0x20dd286)) goto L_20dd286;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd240, 4, true) + CPUTiming.FetchCycles(0x20dd260, 5, true);
            Recomp.NoteBlock(ctx, 0x20dd258);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20dd258);
            uint l00000198 = ctx.R13;
            // Four words are saved at SP-16: R2, R3, R4 and R14. R2's slot at [SP] is reused for
            // the outgoing stack argument.
            uint l0000019c = l00000198 - 16u;
            Memory.Write32(l0000019c, ctx.R2);
            Memory.Write32(l0000019c + 4u, ctx.R3);
            Memory.Write32(l0000019c + 8u, ctx.R4);
            Memory.Write32(l0000019c + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l0000019c, 4, true);
            ctx.R13 = l00000198 - 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd288);
            ctx.R0 = 0x20254EDu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd28c);
            ctx.R2 = 1076u;
            // Writes the fifth argument into R2's saved slot, so the exit restores R2 from this
            // word unless a callee changes it.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd290);
            ctx.R0 = 0x2121D6Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd294);
            ctx.R3 = 0x20257BDu;
            uint l000001cc = 24u;
            ctx.N = (int)l000001cc < 0;
            ctx.Z = l000001cc == 0;
            ctx.R1 = l000001cc;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201abf0, true);
            ctx.R14 = 0x20dd26b;
            Recomp.PushActiveCall(0x20dd26a);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd26a)) return;
            }
            L_20dd26a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd260, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd298);
            ctx.R1 = 0x20257D1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd29c);
            ctx.R2 = 0x2121CE8u;
            uint l000001e4 = 0u;
            ctx.N = (int)l000001e4 < 0;
            ctx.Z = l000001e4 == 0;
            ctx.R0 = l000001e4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aa80, true);
            ctx.R14 = 0x20dd275;
            Recomp.PushActiveCall(0x20dd274);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd274)) return;
            }
            L_20dd274:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd260, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd2a0);
            ctx.R4 = 0x2121CF4u;
            // This is an add of zero with all flags set: the sum equals R4, so C and V always come
            // out false. For 0x2121CF4, N and Z are false as well.
            uint l000001f0 = ctx.R4;
            uint l000001f4 = 0u;
            uint l000001f8 = l000001f0 + l000001f4;
            ctx.N = (int)l000001f8 < 0;
            ctx.Z = l000001f8 == 0;
            ctx.C = l000001f8 < l000001f0;
            ctx.V = (int)(((l000001f0 ^ l000001f8) & (l000001f4 ^ l000001f8)) & (1u << 31)) != 0;
            ctx.R0 = l000001f8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20250cc, true);
            ctx.R14 = 0x20dd27d;
            Recomp.PushActiveCall(0x20dd27c);
            Funcs.FUN_020250CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd27c)) return;
            }
            L_20dd27c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd260, 2, true) + CPUTiming.FetchCycles(0x20dd280, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd2a4);
            ctx.R1 = 0x2025749u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd2a8);
            ctx.R2 = 0x2121CDCu;
            // R4 is pushed in the prologue and restored at exit. The code reads it here, after the
            // call to FUN_020250CC, as the same 0x2121CF4 it loaded earlier.
            uint l00000220 = ctx.R4;
            uint l00000224 = 0u;
            uint l00000228 = l00000220 + l00000224;
            ctx.N = (int)l00000228 < 0;
            ctx.Z = l00000228 == 0;
            ctx.C = l00000228 < l00000220;
            ctx.V = (int)(((l00000220 ^ l00000228) & (l00000224 ^ l00000228)) & (1u << 31)) != 0;
            ctx.R0 = l00000228;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aa80, true);
            ctx.R14 = 0x20dd287;
            Recomp.PushActiveCall(0x20dd286);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd286)) return;
            }
            L_20dd286:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20dd280, 1, true);
            uint l0000023c = ctx.R13;
            uint l00000240 = l0000023c;
            // Restores R2, R3 and R4 from the four-word frame and takes the word at SP+12 as the
            // return target.
            ctx.R2 = Memory.Read32(l00000240);
            ctx.R3 = Memory.Read32(l00000240 + 4u);
            ctx.R4 = Memory.Read32(l00000240 + 8u);
            uint l0000024c = Memory.Read32(l00000240 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l00000240, 4, false);
            ctx.R13 = l0000023c + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(l0000024c, (l0000024c & 1) != 0);
            if ((l0000024c & ~1u) != funcReturn) {
                // The range runs from 0x020DD25A to 0x020DD2AC (0x020DD25A + 82), which is exactly
                // this routine's body after its first halfword.
                if ((l0000024c & ~1u) - 0x020DD25Au < 82u) {
                    throw Recomp.JumpError("FUN_020DD258", 0x20dd286, l0000024c);
                }
                var l00000254 = ctx.R14;
                Recomp.IndirectJump(ctx, l0000024c);
                Recomp.TailJump(ctx, l00000254, funcReturn);
            }
            // This runs after the redirect branch too, since that branch does not return. The
            // popped value's bit 0 sets or clears the T bit. For example, 0x...5 sets bit 5 (0x20)
            // and 0x...4 clears it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((l0000024c & 1u) << 5), 255);
        }
        /// <summary>
        /// Runs four pairs of calls. Each pair is FUN_0201ABF0 with a fifth word at [SP], then
        /// FUN_0201AA80 with R0 = 0. Each pair uses its own constants in R1–R3.
        /// </summary>
        public static void FUN_020DD2AC(RecompContext ctx) {
            Recomp.NoteEntry(0x20dd2ac);
            var funcReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20dd2d0)) goto L_20dd2d0;
                if (Recomp.TakePendingResume(0x20dd2e4)) goto L_20dd2e4;
                if (Recomp.TakePendingResume(0x20dd300)) goto L_20dd300;
                if (Recomp.TakePendingResume(0x20dd310)) goto L_20dd310;
                if (Recomp.TakePendingResume(0x20dd32c)) goto L_20dd32c;
                if (Recomp.TakePendingResume(0x20dd33c)) goto L_20dd33c;
                if (Recomp.TakePendingResume(0x20dd358)) goto L_20dd358;
                if (Recomp.TakePendingResume(0x20dd368)) goto L_20dd368;
            }
            // Unlike the two routines above, the fetch costs here pass false as the last argument.
            // The link values below are even, so the CPSR update at exit clears T if the pop
            // returns one.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd2a0, 5, false) + CPUTiming.FetchCycles(0x20dd2c0, 4, false);
            Recomp.NoteBlock(ctx, 0x20dd2ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20dd2ac);
            uint l00000264 = ctx.R13;
            uint l00000268 = l00000264 - 16u;
            Memory.Write32(l00000268, ctx.R3);
            Memory.Write32(l00000268 + 4u, ctx.R4);
            Memory.Write32(l00000268 + 8u, ctx.R5);
            Memory.Write32(l00000268 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l00000268, 4, true);
            ctx.R13 = l00000264 - 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd36c);
            // R4 first holds the fifth argument for the first call. R5 = 3 is kept across calls
            // because R5 is pushed and restored, which lets three of the four FUN_0201ABF0 calls
            // take R1 from it.
            ctx.R4 = 0x2029071u;
            ctx.R5 = 3u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd370);
            ctx.R0 = 0x2128DE4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd374);
            ctx.R3 = 0x2027175u;
            ctx.R1 = ctx.R5;
            ctx.R2 = 316u;
            // The stack argument goes into R3's saved slot at [SP], the same reuse as in
            // FUN_020DD21C.
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201abf0, true);
            // The link 0x20dd2d0 has bit 0 clear, so it also serves as the resume label address
            // without masking.
            ctx.R14 = 0x20dd2d0;
            Recomp.PushActiveCall(0x20dd2d0);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd2d0)) return;
            }
            L_20dd2d0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd2c0, 4, false) + CPUTiming.FetchCycles(0x20dd2e0, 1, false);
            // R4 is reset to 0 and stays 0 for the rest of the routine, supplying R0 for each
            // FUN_0201AA80 call.
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd378);
            ctx.R1 = 0x20291C9u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd37c);
            ctx.R2 = 0x2128760u;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aa80, true);
            ctx.R14 = 0x20dd2e4;
            Recomp.PushActiveCall(0x20dd2e4);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd2e4)) return;
            }
            L_20dd2e4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd2e0, 7, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd380);
            ctx.R2 = 0x202905Du;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd384);
            ctx.R0 = 0x2128838u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd388);
            ctx.R3 = 0x2027BA5u;
            ctx.R1 = ctx.R5;
            // R2 is stored as the stack argument before being reused for the third register
            // argument (240). Swapping these two lines would store 240 instead.
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R2 = 240u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201abf0, true);
            ctx.R14 = 0x20dd300;
            Recomp.PushActiveCall(0x20dd300);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd300)) return;
            }
            L_20dd300:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd300, 4, false);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd38c);
            ctx.R1 = 0x20291E5u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd390);
            ctx.R2 = 0x212876Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aa80, true);
            ctx.R14 = 0x20dd310;
            Recomp.PushActiveCall(0x20dd310);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd310)) return;
            }
            L_20dd310:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd300, 4, false) + CPUTiming.FetchCycles(0x20dd320, 3, false);
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd394);
            ctx.R2 = 0x202904Du;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd398);
            ctx.R0 = 0x2128B08u;
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R2 = 244u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd39c);
            ctx.R3 = 0x2028064u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201abf0, true);
            ctx.R14 = 0x20dd32c;
            Recomp.PushActiveCall(0x20dd32c);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd32c)) return;
            }
            L_20dd32c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd320, 4, false);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd3a0);
            ctx.R1 = 0x20291FDu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd3a4);
            ctx.R2 = 0x2128778u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aa80, true);
            ctx.R14 = 0x20dd33c;
            Recomp.PushActiveCall(0x20dd33c);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd33c)) return;
            }
            L_20dd33c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd320, 1, false) + CPUTiming.FetchCycles(0x20dd340, 6, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd3a8);
            ctx.R1 = 0x2028FF5u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd3ac);
            ctx.R0 = 0x21287B8u;
            Memory.Write32(ctx.R13, ctx.R1);
            // This is the only FUN_0201ABF0 call here that does not take R1 from R5. It passes R1
            // = 8 and R2 = 16.
            ctx.R1 = 8u;
            ctx.R2 = 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd3b0);
            ctx.R3 = 0x2029214u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201abf0, true);
            ctx.R14 = 0x20dd358;
            Recomp.PushActiveCall(0x20dd358);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd358)) return;
            }
            L_20dd358:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20dd340, 2, false) + CPUTiming.FetchCycles(0x20dd360, 2, false);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd3b4);
            ctx.R1 = 0x2029235u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20dd3b8);
            ctx.R2 = 0x2128784u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aa80, true);
            ctx.R14 = 0x20dd368;
            Recomp.PushActiveCall(0x20dd368);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20dd368)) return;
            }
            L_20dd368:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20dd360, 1, false);
            uint l0000036c = ctx.R13;
            uint l00000370 = l0000036c;
            ctx.R3 = Memory.Read32(l00000370);
            // R4 and R5 are restored to the caller's values here, which undoes the 0 and 3 set
            // above.
            ctx.R4 = Memory.Read32(l00000370 + 4u);
            ctx.R5 = Memory.Read32(l00000370 + 8u);
            uint l0000037c = Memory.Read32(l00000370 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l00000370, 4, false);
            ctx.R13 = l0000036c + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(l0000037c, (l0000037c & 1) != 0);
            if ((l0000037c & ~1u) != funcReturn) {
                // The range is 0x020DD2AE up to, but not including, 0x020DD3BC (0x020DD2AE + 270).
                // It reaches past the last call site into the words read through ReadWordCycles.
                if ((l0000037c & ~1u) - 0x020DD2AEu < 270u) {
                    throw Recomp.JumpError("FUN_020DD2AC", 0x20dd368, l0000037c);
                }
                var l00000384 = ctx.R14;
                Recomp.IndirectJump(ctx, l0000037c);
                Recomp.TailJump(ctx, l00000384, funcReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((l0000037c & 1u) << 5), 255);
        }
    }
}
