/*
 * Runs one guest ARM routine against the register context ctx, passing values through ctx.R0 to
 * ctx.R7, a 64-byte frame on the guest stack at ctx.R13, and guest memory reached through Write32,
 * Word, Halfword and Read8. The input in ctx.R0 picks which of two addresses is stored at 34809040
 * + 32, and that address is later read back as the base of 20-byte entries. The body calls the
 * FUN_ routines in a fixed order and branches on the values they leave in ctx.R0, looping back to
 * L8 or L40 on some results. On one path it hands an entry and a free 20-byte slot of a 598-byte
 * element to FUN_0203DC3C and FUN_020772E4. Every step adds estimated cycles to Scheduler.Cycles;
 * every call site can stop the method early during an unwind, and can also serve as a point to
 * resume at on a later entry. The exit pops the frame and either returns to the caller or
 * dispatches the popped address.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Reads its input from ctx.R0, its stack from ctx.R13 and its return address from ctx.R14,
        /// and leaves its result in ctx.R0. The result is 0 on the L7 path and the value of ctx.R4
        /// on the L74 path. It may also return early from any call site while Recomp.IsUnwinding is
        /// set.
        /// </summary>
        public static void FUN_020553A8(RecompContext ctx) {
            // The value passed here is the same one the prologue passes to NoteBlock and
            // HandleEvents, so entry and first block are recorded under one key.
            Recomp.NoteEntry(33903528);
            // Bit 0 is cleared so the value can be compared with the popped return address at the
            // exit, which is also masked with ~1. For example, ctx.R14 = 33800001 gives lr =
            // 33800000.
            var lr = ctx.R14 & ~1u;
            // With a resume pending, the checks run in address order and the first address
            // TakePendingResume accepts picks the label to re-enter at. Call sites use the value
            // given to PushActiveCall, for example 33903558 goes to L2; branch targets use the
            // label's own address, for example 33903544 goes to L0. Resuming skips the prologue,
            // so ctx.R13 must already point at this routine's 64-byte frame, because the labels
            // read it at fixed offsets and the epilogue pops it.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(33903544)) goto L0;
            if (Recomp.TakePendingResume(33903546)) goto L1;
            if (Recomp.TakePendingResume(33903558)) goto L2;
            if (Recomp.TakePendingResume(33903570)) goto L3;
            if (Recomp.TakePendingResume(33903572)) goto L4;
            if (Recomp.TakePendingResume(33903576)) goto L5;
            if (Recomp.TakePendingResume(33903578)) goto L6;
            if (Recomp.TakePendingResume(33903582)) goto L7;
            if (Recomp.TakePendingResume(33903586)) goto L8;
            if (Recomp.TakePendingResume(33903590)) goto L9;
            if (Recomp.TakePendingResume(33903600)) goto L10;
            if (Recomp.TakePendingResume(33903602)) goto L11;
            if (Recomp.TakePendingResume(33903608)) goto L12;
            if (Recomp.TakePendingResume(33903624)) goto L13;
            if (Recomp.TakePendingResume(33903634)) goto L14;
            if (Recomp.TakePendingResume(33903636)) goto L15;
            if (Recomp.TakePendingResume(33903654)) goto L16;
            if (Recomp.TakePendingResume(33903660)) goto L17;
            if (Recomp.TakePendingResume(33903668)) goto L18;
            if (Recomp.TakePendingResume(33903674)) goto L19;
            if (Recomp.TakePendingResume(33903682)) goto L20;
            if (Recomp.TakePendingResume(33903690)) goto L21;
            if (Recomp.TakePendingResume(33903696)) goto L22;
            if (Recomp.TakePendingResume(33903716)) goto L23;
            if (Recomp.TakePendingResume(33903730)) goto L24;
            if (Recomp.TakePendingResume(33903738)) goto L25;
            if (Recomp.TakePendingResume(33903744)) goto L26;
            if (Recomp.TakePendingResume(33903746)) goto L27;
            if (Recomp.TakePendingResume(33903752)) goto L28;
            if (Recomp.TakePendingResume(33903760)) goto L29;
            if (Recomp.TakePendingResume(33903766)) goto L30;
            if (Recomp.TakePendingResume(33903778)) goto L31;
            if (Recomp.TakePendingResume(33903784)) goto L32;
            if (Recomp.TakePendingResume(33903790)) goto L33;
            if (Recomp.TakePendingResume(33903794)) goto L34;
            if (Recomp.TakePendingResume(33903800)) goto L35;
            if (Recomp.TakePendingResume(33903810)) goto L36;
            if (Recomp.TakePendingResume(33903822)) goto L37;
            if (Recomp.TakePendingResume(33903826)) goto L38;
            if (Recomp.TakePendingResume(33903834)) goto L39;
            if (Recomp.TakePendingResume(33903840)) goto L40;
            if (Recomp.TakePendingResume(33903846)) goto L41;
            if (Recomp.TakePendingResume(33903852)) goto L42;
            if (Recomp.TakePendingResume(33903856)) goto L43;
            if (Recomp.TakePendingResume(33903864)) goto L44;
            if (Recomp.TakePendingResume(33903882)) goto L45;
            if (Recomp.TakePendingResume(33903892)) goto L46;
            if (Recomp.TakePendingResume(33903902)) goto L47;
            if (Recomp.TakePendingResume(33903904)) goto L48;
            if (Recomp.TakePendingResume(33903912)) goto L49;
            if (Recomp.TakePendingResume(33903928)) goto L50;
            if (Recomp.TakePendingResume(33903940)) goto L51;
            if (Recomp.TakePendingResume(33903952)) goto L52;
            if (Recomp.TakePendingResume(33903958)) goto L53;
            if (Recomp.TakePendingResume(33903966)) goto L54;
            if (Recomp.TakePendingResume(33903976)) goto L55;
            if (Recomp.TakePendingResume(33903980)) goto L56;
            if (Recomp.TakePendingResume(33903986)) goto L57;
            if (Recomp.TakePendingResume(33903990)) goto L58;
            if (Recomp.TakePendingResume(33904000)) goto L59;
            if (Recomp.TakePendingResume(33904004)) goto L60;
            if (Recomp.TakePendingResume(33904010)) goto L61;
            if (Recomp.TakePendingResume(33904020)) goto L62;
            if (Recomp.TakePendingResume(33904036)) goto L63;
            if (Recomp.TakePendingResume(33904044)) goto L64;
            if (Recomp.TakePendingResume(33904064)) goto L65;
            if (Recomp.TakePendingResume(33904078)) goto L66;
            if (Recomp.TakePendingResume(33904094)) goto L67;
            if (Recomp.TakePendingResume(33904100)) goto L68;
            if (Recomp.TakePendingResume(33904106)) goto L69;
            if (Recomp.TakePendingResume(33904112)) goto L70;
            if (Recomp.TakePendingResume(33904116)) goto L71;
            if (Recomp.TakePendingResume(33904122)) goto L72;
            if (Recomp.TakePendingResume(33904124)) goto L73;
            if (Recomp.TakePendingResume(33904128)) goto L74;
            if (Recomp.TakePendingResume(33904130)) goto L75;
            }
            // Fetch time for the push is charged first, so the HandleEvents check two lines down
            // already sees it.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903520, 6, true); //  STMDB r13!,{r4,r5,r6,r7,r14}
            Recomp.NoteBlock(ctx, 33903528);
            // HandleEvents runs only once the accumulated cycle count reaches Scheduler.NextEvent,
            // so short stretches between checks run without servicing events.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33903528);
            var sp = ctx.R13;
            // Five words are stored below the current stack top. The lowest address receives
            // ctx.R4 and the highest receives ctx.R14, which is the layout the epilogue reads back
            // in the same order.
            var dest = sp - 20;
            Write32(dest, ctx.R4);
            Write32(dest + 4, ctx.R5);
            Write32(dest + 8, ctx.R6);
            Write32(dest + 12, ctx.R7);
            Write32(dest + 16, ctx.R14);
            // Cycles are subtracted here for the five stores made as one sequential burst, which
            // offsets part of the per-store cost already counted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 5, true);
            ctx.R13 = sp - 20;
            // After this the frame spans 64 bytes. The code addresses it as follows: [sp] holds an
            // element pointer, [sp+4] a word set to -1, [sp+8] and [sp+28] buffers handed to
            // callees, and [sp+40] a word set to zero. The saved words sit at sp+44, which is why
            // the epilogue adds exactly 44 before popping.
            ctx.R13 = ctx.R13 - 44; //  SUB r13,r13,#0x2c
            // Adding 0 copies the input into ctx.R6 and sets ctx.Z when the input is 0. ctx.C and
            // ctx.V always come out false, because an add of zero cannot wrap; for example, 5 + 0
            // gives 5, and 5 < 5 is false. ctx.R6 is read again at L2 and L65.
            var op1 = ctx.R0;
            var op2 = 0u;
            var result = op1 + op2;
            ctx.Z = (uint)(result) == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R6 = result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904136);
            ctx.R0 = 0; //  MOV r0,#0x0
            Write32(ctx.R13 + 40, ctx.R0); //  STR r0,[r13,#0x28]
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903544, true);
                goto L0;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33903520, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33904140);
                ctx.R1 = 35257224;
                Scheduler.Cycles += CPUTiming.JumpCycles(33903546, true);
                goto L1;
            }
        L0:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903520, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904144);
            ctx.R1 = 35256984;
        // Both paths meet here with the chosen address in ctx.R1.
        L1:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903520, 3, true) + CPUTiming.FetchCycles(33903552, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904148);
            ctx.R0 = 34809040;
            Write32(ctx.R0 + 32, ctx.R1); //  STR r1,[r0,#0x20]
            var val = 12u; //  MOV r1,#0xc
            // For the constant 12, ctx.N and ctx.Z both come out false.
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R1 = val;
            // The value 12 is stored at 34809040 + 52, next to the entry base stored just before.
            Write32(ctx.R0 + 52, ctx.R1); //  STR r1,[r0,#0x34]
            Scheduler.Cycles += CPUTiming.JumpCycles(33807320, true);
            // This sets up the call pattern repeated throughout the method. ctx.R14 gets the
            // call-site value with bit 0 set (33903558 becomes 33903559), and
            // PushActiveCall/PopActiveCall bracket the call with that call-site value.
            ctx.R14 = 33903559;
            Recomp.PushActiveCall(33903558);
            Funcs.FUN_0203DBD8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this call site, the
            // method returns at once, leaving the frame in place for a later resume at L2.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903558)) return;
        // FUN_0203DBD8's result decides the route: nonzero goes to the L8 retry head, and zero
        // falls into the failure tail.
        L2:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 2, true);
            var op21 = ctx.R0;
            var op22 = 0u;
            var result2 = op21 - op22;
            ctx.N = (int)(result2) < 0;
            ctx.Z = (uint)(result2) == 0;
            ctx.C = op21 >= op22;
            ctx.V = (int)((op21 ^ op22) & (op21 ^ result2)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903586, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 2, true);
            // Zero ctx.R6, meaning a zero input, leads to L3 and loads 1788038792. Any other input
            // loads 2046343962. Both then reach the FUN_0205212C call at L4.
            var op23 = ctx.R6;
            var op24 = 0u;
            var result3 = op23 - op24;
            ctx.N = (int)(result3) < 0;
            ctx.Z = (uint)(result3) == 0;
            ctx.C = op23 >= op24;
            ctx.V = (int)((op23 ^ op24) & (op23 ^ result3)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903570, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33904152);
                ctx.R0 = 2046343962;
                Scheduler.Cycles += CPUTiming.JumpCycles(33903572, true);
                goto L4;
            }
        L3:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904156);
            ctx.R0 = 1788038792;
        L4:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33903577;
            Recomp.PushActiveCall(33903576);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903576)) return;
        // L5 is the shared failure tail, reached from L10, L14, L34, L41 and L60. It loads
        // 3568214824 and goes through L6 and L7, so ctx.R0 ends as 0.
        L5:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 1, true);
            Recomp.NoteBlock(ctx, 33903576);
            // The event check here matters because L5 is a backward branch target that loops can
            // reach repeatedly.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33903576);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904160);
            ctx.R0 = 3568214824;
        L6:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 2, true);
            Recomp.NoteBlock(ctx, 33903578);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33903578);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33903583;
            Recomp.PushActiveCall(33903582);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903582)) return;
        L7:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903552, 1, true) + CPUTiming.FetchCycles(33903584, 1, true);
            // The result is 0 and ctx.Z is set, then control jumps straight to the epilogue at
            // L75.
            val = 0u; //  MOV r0,#0x0
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33904130, true);
            goto L75;
        // Retry head, reached from L2, L34 and L71 whenever their test fails. It rechecks events
        // on each pass, so a long retry loop still lets scheduled events run.
        L8:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903584, 2, true);
            Recomp.NoteBlock(ctx, 33903586);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33903586);
            Scheduler.Cycles += CPUTiming.JumpCycles(33807320, true);
            ctx.R14 = 33903591;
            Recomp.PushActiveCall(33903590);
            Funcs.FUN_0203DBD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903590)) return;
        L9:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903584, 2, true);
            var op25 = ctx.R0;
            var op26 = 0u;
            var result4 = op25 - op26;
            ctx.N = (int)(result4) < 0;
            ctx.Z = (uint)(result4) == 0;
            ctx.C = op25 >= op26;
            ctx.V = (int)((op25 ^ op26) & (op25 ^ result4)) < 0;
            // A nonzero result from the second FUN_0203DBD8 call goes on to L11. Zero passes
            // 2046343962 to FUN_0205212C and then takes the failure tail through L10.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903602, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903584, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904152);
            ctx.R0 = 2046343962;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33903601;
            Recomp.PushActiveCall(33903600);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903600)) return;
        L10:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903584, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33903576, true);
            goto L5;
        L11:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903584, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904164);
            ctx.R0 = 496270878;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33903609;
            Recomp.PushActiveCall(33903608);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903608)) return;
        // [sp+4] is set to 0xFFFFFFFF before its address goes to FUN_0203FC2C in ctx.R2, with 10
        // in ctx.R0 and 0 in ctx.R1.
        L12:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903584, 4, true) + CPUTiming.FetchCycles(33903616, 4, true);
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0; //  MVN r0,r0
            Write32(ctx.R13 + 4, ctx.R0); //  STR r0,[r13,#0x4]
            ctx.R0 = 10; //  MOV r0,#0xa
            val = 0u; //  MOV r1,#0x0
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R1 = val;
            ctx.R2 = ctx.R13 + 4; //  ADD r2,r13,#0x4
            Scheduler.Cycles += CPUTiming.JumpCycles(33815596, true);
            ctx.R14 = 33903625;
            Recomp.PushActiveCall(33903624);
            Funcs.FUN_0203FC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903624)) return;
        L13:
            ;
            // FUN_0203FC2C's result is kept in ctx.R7 and tested by sign only; ctx.Z is not
            // updated here. For example, 3 is non-negative and goes to L15. 0xFFFFFFFF reads as
            // -1, so it passes 1 to FUN_0205C7B4 and then takes the failure tail.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903616, 2, true);
            var op27 = ctx.R0;
            var op28 = 0u;
            var result5 = op27 + op28;
            ctx.N = (int)(result5) < 0;
            ctx.C = result5 < op27;
            ctx.V = (int)((op27 ^ result5) & (op28 ^ result5)) < 0;
            ctx.R7 = result5;
            if (!ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903636, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903616, 3, true);
            val = 1u; //  MOV r0,#0x1
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33903635;
            Recomp.PushActiveCall(33903634);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903634)) return;
        L14:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903616, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33903576, true);
            goto L5;
        L15:
            ;
            // ctx.R4 gets 34809040, which L35 reads through later. ctx.R5 becomes the byte offset
            // ctx.R7 * 20; for example, index 3 gives 60. The first halfword at Word(34809040 +
            // 32) + 60 then goes to FUN_0203C8C0, with the frame buffer at sp+28 in ctx.R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903616, 6, true) + CPUTiming.FetchCycles(33903648, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904148);
            ctx.R4 = 34809040;
            ctx.R0 = 20; //  MOV r0,#0x14
            var op29 = ctx.R7;
            var op210 = 0u;
            var result6 = op29 + op210;
            ctx.C = result6 < op29;
            ctx.V = (int)((op29 ^ result6) & (op210 ^ result6)) < 0;
            ctx.R5 = result6;
            var mulResult = ctx.R0 * ctx.R5;
            ctx.R5 = mulResult;
            // ctx.N and ctx.Z here come from the product, not from the add just before it.
            ctx.N = (int)(mulResult) < 0;
            ctx.Z = (uint)(mulResult) == 0;
            ctx.R1 = Word(ctx.R4 + 32);
            ctx.R0 = ctx.R13 + 28;
            ctx.R1 = Halfword(ctx.R1 + ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 33903655;
            Recomp.PushActiveCall(33903654);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903654)) return;
        L16:
            ;
            // The same buffer at sp+28 is passed on to FUN_020750A0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903648, 3, true);
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 33903661;
            Recomp.PushActiveCall(33903660);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903660)) return;
        L17:
            ;
            // FUN_020750A0's result moves to ctx.R1 and 10 goes into ctx.R0 for FUN_02025A28.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903648, 4, true);
            var op211 = ctx.R0;
            var op212 = 0u;
            var result7 = op211 + op212;
            ctx.C = result7 < op211;
            ctx.V = (int)((op211 ^ result7) & (op212 ^ result7)) < 0;
            ctx.R1 = result7;
            val = 10u; //  MOV r0,#0xa
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33903669;
            Recomp.PushActiveCall(33903668);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903668)) return;
        L18:
            ;
            // The buffer at sp+28 is passed a third time, this time to FUN_0203E918. Its result
            // then goes to FUN_02025A68 with 12 in ctx.R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903648, 3, true);
            ctx.R0 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(33810712, true);
            ctx.R14 = 33903675;
            Recomp.PushActiveCall(33903674);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903674)) return;
        L19:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903648, 3, true) + CPUTiming.FetchCycles(33903680, 1, true);
            var op213 = ctx.R0;
            var op214 = 0u;
            var result8 = op213 + op214;
            ctx.C = result8 < op213;
            ctx.V = (int)((op213 ^ result8) & (op214 ^ result8)) < 0;
            ctx.R1 = result8;
            val = 12u; //  MOV r0,#0xc
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648, true);
            ctx.R14 = 33903683;
            Recomp.PushActiveCall(33903682);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903682)) return;
        L20:
            ;
            // FUN_02025A68 is called again with 11 in ctx.R0 and 0 in ctx.R1.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903680, 4, true);
            ctx.R0 = 11; //  MOV r0,#0xb
            val = 0u; //  MOV r1,#0x0
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R1 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708648, true);
            ctx.R14 = 33903691;
            Recomp.PushActiveCall(33903690);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903690)) return;
        L21:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903680, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904168);
            ctx.R0 = 3812057688;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33903697;
            Recomp.PushActiveCall(33903696);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903696)) return;
        L22:
            ;
            // The byte read is at offset 2 of the sp+28 buffer. The compare is unsigned: a byte of
            // 11 or more sets ctx.C and goes to L35, while a byte of 10 or less continues below.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903680, 4, true);
            ctx.R0 = ctx.R13;
            ctx.R0 = Read8(ctx.R0 + 30); //  LDRB r0,[r13,#0x1e]
            var op215 = ctx.R0;
            var op216 = 11u;
            var result9 = op215 - op216;
            ctx.C = op215 >= op216;
            ctx.V = (int)((op215 ^ op216) & (op215 ^ result9)) < 0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903800, true);
                goto L35;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903680, 4, true) + CPUTiming.FetchCycles(33903712, 2, true);
            ctx.R0 = Word(ctx.R4 + 32);
            ctx.R1 = 1; //  MOV r1,#0x1
            ctx.R0 = Halfword(ctx.R0 + ctx.R5);
            val = 1u; //  MOV r2,#0x1
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R2 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756, true);
            ctx.R14 = 33903717;
            Recomp.PushActiveCall(33903716);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903716)) return;
        L23:
            ;
            // The result is compared against 0xFFFFFFFF. Only an exact match falls through; any
            // other value goes to L27.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903712, 4, true);
            ctx.R1 = 0; //  MOV r1,#0x0
            ctx.R1 = ~ctx.R1; //  MVN r1,r1
            var op217 = ctx.R0;
            var op218 = ctx.R1;
            var result10 = op217 - op218;
            ctx.Z = (uint)(result10) == 0;
            ctx.C = op217 >= op218;
            ctx.V = (int)((op217 ^ op218) & (op217 ^ result10)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903746, true);
                goto L27;
            }
            // For a match of 0xFFFFFFFF, this path passes 1 to FUN_0205C7B4, passes 0 and 34599004
            // to FUN_02025A28, and passes 1754355078 to FUN_0205212C.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903712, 3, true);
            val = 1u; //  MOV r0,#0x1
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33903731;
            Recomp.PushActiveCall(33903730);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903730)) return;
        L24:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903712, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904172);
            ctx.R1 = 34599004;
            val = 0u; //  MOV r0,#0x0
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33903739;
            Recomp.PushActiveCall(33903738);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903738)) return;
        L25:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903712, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904176);
            ctx.R0 = 1754355078;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33903745;
            Recomp.PushActiveCall(33903744);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903744)) return;
        L26:
            ;
            // The jump to L32 skips L30 and L31, so this path makes neither the second
            // FUN_02075C14 call nor the FUN_0203DBC0 call.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903744, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33903784, true);
            goto L32;
        // This path mirrors the one above but passes 13 and 34599042 to FUN_02025A28, and
        // 2368430991 to FUN_0205212C.
        L27:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903744, 3, true);
            val = 1u; //  MOV r0,#0x1
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33903753;
            Recomp.PushActiveCall(33903752);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903752)) return;
        L28:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903744, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904180);
            ctx.R1 = 34599042;
            val = 13u; //  MOV r0,#0xd
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33903761;
            Recomp.PushActiveCall(33903760);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903760)) return;
        L29:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903744, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904184);
            ctx.R0 = 2368430991;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33903767;
            Recomp.PushActiveCall(33903766);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903766)) return;
        L30:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903744, 5, true) + CPUTiming.FetchCycles(33903776, 1, true);
            ctx.R0 = Word(ctx.R4 + 32);
            ctx.R1 = 1; //  MOV r1,#0x1
            ctx.R0 = Halfword(ctx.R0 + ctx.R5);
            val = 0u; //  MOV r2,#0x0
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R2 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036756, true);
            ctx.R14 = 33903779;
            Recomp.PushActiveCall(33903778);
            Funcs.FUN_02075C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903778)) return;
        L31:
            ;
            // The index kept in ctx.R7 since L13 goes to FUN_0203DBC0, the same as at L67.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903776, 3, true);
            var op219 = ctx.R7;
            var op220 = 0u;
            var result11 = op219 + op220;
            ctx.N = (int)(result11) < 0;
            ctx.Z = (uint)(result11) == 0;
            ctx.C = result11 < op219;
            ctx.V = (int)((op219 ^ result11) & (op220 ^ result11)) < 0;
            ctx.R0 = result11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33807296, true);
            ctx.R14 = 33903785;
            Recomp.PushActiveCall(33903784);
            Funcs.FUN_0203DBC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903784)) return;
        // Both branches meet at L32. FUN_02052178 gets 4197208857, the same constant used at L69.
        L32:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903776, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904188);
            ctx.R0 = 4197208857;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33903791;
            Recomp.PushActiveCall(33903790);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903790)) return;
        L33:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903776, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839476, true);
            ctx.R14 = 33903795;
            Recomp.PushActiveCall(33903794);
            Funcs.FUN_02045974(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903794)) return;
        L34:
            ;
            // Only a result of exactly 2 takes the failure tail at L5; any other value goes back
            // to L8 and retries.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903776, 2, true);
            var op221 = ctx.R0;
            var op222 = 2u;
            var result12 = op221 - op222;
            ctx.N = (int)(result12) < 0;
            ctx.Z = (uint)(result12) == 0;
            ctx.C = op221 >= op222;
            ctx.V = (int)((op221 ^ op222) & (op221 ^ result12)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903586, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903776, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33903576, true);
            goto L5;
        L35:
            ;
            // Taken when the byte at sp+30 is 11 or more. ctx.R1 becomes the entry address
            // Word(ctx.R4 + 32) + ctx.R5, read through the 34809040 that L15 put in ctx.R4. The
            // entry address goes to FUN_0203DC3C with the frame buffer at sp+8.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903776, 4, true) + CPUTiming.FetchCycles(33903808, 1, true);
            ctx.R1 = Word(ctx.R4 + 32);
            ctx.R0 = ctx.R13 + 8; //  ADD r0,r13,#0x8
            var op223 = ctx.R1;
            var op224 = ctx.R5;
            var result13 = op223 + op224;
            ctx.N = (int)(result13) < 0;
            ctx.Z = (uint)(result13) == 0;
            ctx.C = result13 < op223;
            ctx.V = (int)((op223 ^ result13) & (op224 ^ result13)) < 0;
            ctx.R1 = result13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33807420, true);
            ctx.R14 = 33903811;
            Recomp.PushActiveCall(33903810);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903810)) return;
        L36:
            ;
            // ctx.R4 is set to 1 before this call. If FUN_0203D358 later returns 0, the L73 and
            // L74 path hands back ctx.R4, which on this route was last set here.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903808, 6, true);
            ctx.R0 = ctx.R13 + 8; //  ADD r0,r13,#0x8
            ctx.R1 = 1; //  MOV r1,#0x1
            ctx.R2 = 0; //  MOV r2,#0x0
            val = 1u; //  MOV r4,#0x1
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R4 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042596, true);
            ctx.R14 = 33903823;
            Recomp.PushActiveCall(33903822);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903822)) return;
        L37:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903808, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33805144, true);
            ctx.R14 = 33903827;
            Recomp.PushActiveCall(33903826);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903826)) return;
        L38:
            ;
            // A zero result loads 3755641064 and jumps to L73. A nonzero result falls into L39 and
            // starts the L40 loop.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903808, 2, true);
            var op225 = ctx.R0;
            var op226 = 0u;
            var result14 = op225 - op226;
            ctx.N = (int)(result14) < 0;
            ctx.Z = (uint)(result14) == 0;
            ctx.C = op225 >= op226;
            ctx.V = (int)((op225 ^ op226) & (op225 ^ result14)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903834, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33903808, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33904192);
                ctx.R0 = 3755641064;
                Scheduler.Cycles += CPUTiming.JumpCycles(33904124, true);
                goto L73;
            }
        L39:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903808, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904196);
            ctx.R0 = 2833102974;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33903841;
            Recomp.PushActiveCall(33903840);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903840)) return;
        // L40 is a loop head, reached by falling through from L39, from L47 when the halfword
        // match holds, and from L60 when the result is not 2. It checks events on each pass.
        L40:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903840, 3, true);
            Recomp.NoteBlock(ctx, 33903840);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33903840);
            val = 1u; //  MOV r0,#0x1
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33817640, true);
            ctx.R14 = 33903847;
            Recomp.PushActiveCall(33903846);
            Funcs.FUN_02040428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903846)) return;
        L41:
            ;
            // FUN_02040428's result becomes the element index in ctx.R4. A negative value, such as
            // 0xFFFFFFFF, takes the failure tail; zero or more goes on to L42.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903840, 2, true);
            var op227 = ctx.R0;
            var op228 = 0u;
            var result15 = op227 + op228;
            ctx.N = (int)(result15) < 0;
            ctx.Z = (uint)(result15) == 0;
            ctx.C = result15 < op227;
            ctx.V = (int)((op227 ^ result15) & (op228 ^ result15)) < 0;
            ctx.R4 = result15;
            if (!ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903852, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33903840, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33903576, true);
                goto L5;
            }
        L42:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903840, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33805100, true);
            ctx.R14 = 33903857;
            Recomp.PushActiveCall(33903856);
            Funcs.FUN_0203D32C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903856)) return;
        L43:
            ;
            // A zero result from FUN_0203D32C goes to L44. A nonzero result loads 251628428 and
            // enters at L6, so this path ends with 0 in ctx.R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903840, 2, true);
            var op229 = ctx.R0;
            var op230 = 0u;
            var result16 = op229 - op230;
            ctx.N = (int)(result16) < 0;
            ctx.Z = (uint)(result16) == 0;
            ctx.C = op229 >= op230;
            ctx.V = (int)((op229 ^ op230) & (op229 ^ result16)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903864, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33903840, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33904200);
                ctx.R0 = 251628428;
                Scheduler.Cycles += CPUTiming.JumpCycles(33903578, true);
                goto L6;
            }
        L44:
            ;
            // The element address is 35265420 + index * 598; for example, index 2 gives 35265420 +
            // 1196 = 35266616. It is kept at [sp], where L45, L48, L53, L61 and L66 read it back.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903840, 4, true) + CPUTiming.FetchCycles(33903872, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904204);
            ctx.R0 = 598; //  MOV r0,#0x256
            ctx.R1 = ctx.R4;
            mulResult = ctx.R0 * ctx.R1;
            ctx.R1 = mulResult;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904208);
            ctx.R0 = 35265420;
            var op231 = ctx.R0;
            var op232 = ctx.R1;
            var result17 = op231 + op232;
            ctx.C = result17 < op231;
            ctx.V = (int)((op231 ^ result17) & (op232 ^ result17)) < 0;
            ctx.R1 = result17;
            Write32(ctx.R13, ctx.R1); //  STR r1,[r13]
            // FUN_02025A28 gets 13 in ctx.R0 and the element address, which is still in ctx.R1.
            val = 13u; //  MOV r0,#0xd
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33903883;
            Recomp.PushActiveCall(33903882);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903882)) return;
        L45:
            ;
            // ctx.R4 gets the halfword at element + 32, the same field L61 uses as its slot count.
            // ctx.R0 gets the frame address, whose first word is the element pointer.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903872, 5, true);
            ctx.R0 = Word(ctx.R13);
            ctx.R4 = Halfword(ctx.R0 + 32); //  LDRH r4,[r0,#0x20]
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34038376, true);
            ctx.R14 = 33903893;
            Recomp.PushActiveCall(33903892);
            Funcs.FUN_02076268(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903892)) return;
        L46:
            ;
            // If FUN_02076268's result equals that halfword, FUN_0205212C gets 3839786995 and the
            // loop goes back to L40. Otherwise it continues at L48.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903872, 2, true);
            var op233 = ctx.R0;
            var op234 = ctx.R4;
            var result18 = op233 - op234;
            ctx.N = (int)(result18) < 0;
            ctx.Z = (uint)(result18) == 0;
            ctx.C = op233 >= op234;
            ctx.V = (int)((op233 ^ op234) & (op233 ^ result18)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903904, true);
                goto L48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903872, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904212);
            ctx.R0 = 3839786995;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33903903;
            Recomp.PushActiveCall(33903902);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903902)) return;
        L47:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903872, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33903840, true);
            goto L40;
        L48:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903904, 4, true);
            ctx.R0 = Word(ctx.R13);
            val = 2u; //  MOV r1,#0x2
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R1 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34040344, true);
            ctx.R14 = 33903913;
            Recomp.PushActiveCall(33903912);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903912)) return;
        L49:
            ;
            // This is a signed compare of the halfword at sp+26 with FUN_02076A18's result, and
            // less-or-equal goes to L61. For example, halfword 5 against result 7 gives -2, so
            // ctx.N differs from ctx.V and the branch is taken. Values 7 and 7 set ctx.Z and also
            // go to L61. Halfword 9 against result 7 gives 2 and falls through.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903904, 4, true);
            ctx.R1 = ctx.R13;
            ctx.R1 = Halfword(ctx.R1 + 26); //  LDRH r1,[r13,#0x1a]
            var op235 = ctx.R1;
            var op236 = ctx.R0;
            var result19 = op235 - op236;
            ctx.N = (int)(result19) < 0;
            ctx.Z = (uint)(result19) == 0;
            ctx.C = op235 >= op236;
            ctx.V = (int)((op235 ^ op236) & (op235 ^ result19)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33904010, true);
                goto L61;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903904, 4, true);
            ctx.R0 = Word(ctx.R13);
            val = 2u; //  MOV r1,#0x2
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R1 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34040344, true);
            ctx.R14 = 33903929;
            Recomp.PushActiveCall(33903928);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903928)) return;
        L50:
            ;
            // ctx.V always comes out false when subtracting 0, so this test reduces to the sign of
            // the result: zero or more goes to L53, and negative continues to L51.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903904, 2, true);
            var op237 = ctx.R0;
            var op238 = 0u;
            var result20 = op237 - op238;
            ctx.N = (int)(result20) < 0;
            ctx.C = op237 >= op238;
            ctx.V = (int)((op237 ^ op238) & (op237 ^ result20)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903958, true);
                goto L53;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903904, 2, true) + CPUTiming.FetchCycles(33903936, 2, true);
            ctx.R0 = Word(ctx.R13);
            val = 2u; //  MOV r1,#0x2
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R1 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34040344, true);
            ctx.R14 = 33903941;
            Recomp.PushActiveCall(33903940);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903940)) return;
        L51:
            ;
            // ctx.R1 becomes the negated halfword and is added to the result, giving result -
            // halfword. For example, -5 and 10 give -15, which is 0xFFFFFFF1, and that value goes
            // to FUN_0200DFB8.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903936, 6, true);
            ctx.R1 = ctx.R13;
            ctx.R1 = Halfword(ctx.R1 + 26); //  LDRH r1,[r13,#0x1a]
            ctx.R1 = 0 - ctx.R1; //  RSB r1,r1,#0x0
            var op239 = ctx.R1;
            var op240 = ctx.R0;
            var result21 = op239 + op240;
            ctx.N = (int)(result21) < 0;
            ctx.Z = (uint)(result21) == 0;
            ctx.C = result21 < op239;
            ctx.V = (int)((op239 ^ result21) & (op240 ^ result21)) < 0;
            ctx.R0 = result21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611704, true);
            ctx.R14 = 33903953;
            Recomp.PushActiveCall(33903952);
            Funcs.FUN_0200DFB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903952)) return;
        L52:
            ;
            // FUN_0200DFB8's result becomes the argument in ctx.R1, and ctx.R0 is set to 0 before
            // joining L55.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903936, 3, true);
            var op241 = ctx.R0;
            var op242 = 0u;
            var result22 = op241 + op242;
            ctx.C = result22 < op241;
            ctx.V = (int)((op241 ^ result22) & (op242 ^ result22)) < 0;
            ctx.R1 = result22;
            val = 0u; //  MOV r0,#0x0
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R0 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33903976, true);
            goto L55;
        L53:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903936, 4, true);
            ctx.R0 = Word(ctx.R13);
            val = 2u; //  MOV r1,#0x2
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R1 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34040344, true);
            ctx.R14 = 33903967;
            Recomp.PushActiveCall(33903966);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903966)) return;
        L54:
            ;
            // On this side, ctx.R1 becomes halfword - result; for example, 10 - 4 = 6. ctx.R0 is
            // set to 0 to match the other path into L55.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903936, 1, true) + CPUTiming.FetchCycles(33903968, 4, true);
            ctx.R1 = ctx.R13;
            ctx.R2 = ctx.R0;
            ctx.R1 = Halfword(ctx.R1 + 26); //  LDRH r1,[r13,#0x1a]
            ctx.R0 = 0; //  MOV r0,#0x0
            var op243 = ctx.R1;
            var op244 = ctx.R2;
            var result23 = op243 - op244;
            ctx.N = (int)(result23) < 0;
            ctx.Z = (uint)(result23) == 0;
            ctx.C = op243 >= op244;
            ctx.V = (int)((op243 ^ op244) & (op243 ^ result23)) < 0;
            ctx.R1 = result23;
        L55:
            ;
            // Both paths arrive here with 0 in ctx.R0 and a difference in ctx.R1, and both go to
            // FUN_0203D064.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903968, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33804388, true);
            ctx.R14 = 33903981;
            Recomp.PushActiveCall(33903980);
            Funcs.FUN_0203D064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903980)) return;
        L56:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903968, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904216);
            ctx.R0 = 1188288850;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33903987;
            Recomp.PushActiveCall(33903986);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903986)) return;
        L57:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33903968, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839476, true);
            ctx.R14 = 33903991;
            Recomp.PushActiveCall(33903990);
            Funcs.FUN_02045974(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33903990)) return;
        L58:
            ;
            // A result other than 2 goes to the slot search at L61. A result of 2 makes one more
            // FUN_02052178 and FUN_02045974 round with 836037060.
            Scheduler.Cycles += CPUTiming.FetchCycles(33903968, 2, true);
            var op245 = ctx.R0;
            var op246 = 2u;
            var result24 = op245 - op246;
            ctx.N = (int)(result24) < 0;
            ctx.Z = (uint)(result24) == 0;
            ctx.C = op245 >= op246;
            ctx.V = (int)((op245 ^ op246) & (op245 ^ result24)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33904010, true);
                goto L61;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33903968, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904220);
            ctx.R0 = 836037060;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33904001;
            Recomp.PushActiveCall(33904000);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904000)) return;
        L59:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33904000, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839476, true);
            ctx.R14 = 33904005;
            Recomp.PushActiveCall(33904004);
            Funcs.FUN_02045974(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904004)) return;
        L60:
            ;
            // On this second check, a result other than 2 goes back to the L40 loop, and a result
            // of 2 takes the failure tail.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904000, 2, true);
            var op247 = ctx.R0;
            var op248 = 2u;
            var result25 = op247 - op248;
            ctx.N = (int)(result25) < 0;
            ctx.Z = (uint)(result25) == 0;
            ctx.C = op247 >= op248;
            ctx.V = (int)((op247 ^ op248) & (op247 ^ result25)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33903840, true);
                goto L40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33904000, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33903576, true);
            goto L5;
        L61:
            ;
            // Setup for the slot search: ctx.R2 holds the element pointer, ctx.R1 holds the count
            // from element + 32, ctx.R4 holds the stride 20, and ctx.R0 holds the starting index
            // 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904000, 5, true);
            ctx.R2 = Word(ctx.R13);
            ctx.R0 = 0; //  MOV r0,#0x0
            ctx.R1 = Halfword(ctx.R2 + 32); //  LDRH r1,[r2,#0x20]
            ctx.R4 = 20; //  MOV r4,#0x14
            Scheduler.Cycles += CPUTiming.JumpCycles(33904036, true);
            goto L63;
        L62:
            ;
            // Slot i starts at element + 200 + i * 20; for example, i = 2 gives element + 240. A
            // zero first halfword ends the search at L64 with i in ctx.R0. Events are checked on
            // every iteration.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904000, 6, true) + CPUTiming.FetchCycles(33904032, 1, true);
            Recomp.NoteBlock(ctx, 33904020);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33904020);
            ctx.R3 = ctx.R0;
            mulResult = ctx.R4 * ctx.R3;
            ctx.R3 = mulResult;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R3 = ctx.R3 + 200;
            ctx.R3 = Halfword(ctx.R3);
            var op249 = ctx.R3;
            ctx.Z = op249 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33904044, true);
                goto L64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33904032, 1, true);
            ctx.R0 = ctx.R0 + 1; //  ADD r0,r0,#0x1
        L63:
            ;
            // The loop continues while the index is less than the count, compared as signed
            // values; ctx.Z and ctx.C are left unchanged. With a count of 3, indexes 0, 1 and 2
            // are tried. At index 3 the result is 0, so ctx.N equals ctx.V and the loop ends. A
            // count of 0 ends it at once, and in both cases ctx.R0 is set to 0xFFFFFFFF.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904032, 2, true);
            var op250 = ctx.R0;
            var op251 = ctx.R1;
            var result26 = op250 - op251;
            ctx.N = (int)(result26) < 0;
            ctx.V = (int)((op250 ^ op251) & (op250 ^ result26)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33904020, true);
                goto L62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33904032, 2, true);
            ctx.R0 = 0; //  MOV r0,#0x0
            ctx.R0 = ~ctx.R0; //  MVN r0,r0
        L64:
            ;
            // ctx.R4 becomes the slot's byte offset index * 20, and ctx.R0 becomes element + 200 +
            // offset. ctx.R1 is rebuilt from 34809040 directly, because ctx.R4 no longer holds
            // that address. It is the same entry address L35 used, now passed to FUN_0203DC3C with
            // the slot address as the other argument.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904032, 10, true);
            ctx.R1 = 20; //  MOV r1,#0x14
            ctx.R4 = ctx.R0;
            mulResult = ctx.R1 * ctx.R4;
            ctx.R4 = mulResult;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904148);
            ctx.R1 = 34809040;
            ctx.R2 = ctx.R2 + 200;
            ctx.R1 = Word(ctx.R1 + 32);
            ctx.R0 = ctx.R2 + ctx.R4;
            var op252 = ctx.R1;
            var op253 = ctx.R5;
            var result27 = op252 + op253;
            ctx.N = (int)(result27) < 0;
            ctx.Z = (uint)(result27) == 0;
            ctx.C = result27 < op252;
            ctx.V = (int)((op252 ^ result27) & (op253 ^ result27)) < 0;
            ctx.R1 = result27;
            Scheduler.Cycles += CPUTiming.JumpCycles(33807420, true);
            ctx.R14 = 33904065;
            Recomp.PushActiveCall(33904064);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904064)) return;
        L65:
            ;
            // A nonzero input, kept in ctx.R6 since the start, writes byte 1 at element + ctx.R4 +
            // 216. Since 216 = 200 + 16, that byte is offset 16 inside the chosen slot.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904064, 2, true);
            var op254 = ctx.R6;
            ctx.Z = op254 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33904078, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33904064, 5, true);
                ctx.R0 = Word(ctx.R13);
                ctx.R1 = 1; //  MOV r1,#0x1
                ctx.R0 = ctx.R0 + ctx.R4;
                ctx.R0 = ctx.R0 + 216;
                Write8(ctx.R0, (byte)ctx.R1);
            }
        L66:
            ;
            // FUN_020772E4 gets the slot address with 1 and 0 in ctx.R1 and ctx.R2, as L36 does
            // with sp+8. ctx.R4 is set to 0 before the call, and that 0 is the value L74 hands
            // back on this path.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904064, 8, true);
            ctx.R0 = Word(ctx.R13);
            ctx.R1 = 1; //  MOV r1,#0x1
            ctx.R0 = ctx.R0 + 200;
            var op255 = ctx.R0;
            var op256 = ctx.R4;
            var result28 = op255 + op256;
            ctx.C = result28 < op255;
            ctx.V = (int)((op255 ^ result28) & (op256 ^ result28)) < 0;
            ctx.R0 = result28;
            ctx.R2 = 0; //  MOV r2,#0x0
            val = 0u; //  MOV r4,#0x0
            ctx.N = (int)(val) < 0;
            ctx.Z = (uint)(val) == 0;
            ctx.R4 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042596, true);
            ctx.R14 = 33904095;
            Recomp.PushActiveCall(33904094);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904094)) return;
        L67:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33904064, 1, true) + CPUTiming.FetchCycles(33904096, 2, true);
            var op257 = ctx.R7;
            var op258 = 0u;
            var result29 = op257 + op258;
            ctx.N = (int)(result29) < 0;
            ctx.Z = (uint)(result29) == 0;
            ctx.C = result29 < op257;
            ctx.V = (int)((op257 ^ result29) & (op258 ^ result29)) < 0;
            ctx.R0 = result29;
            Scheduler.Cycles += CPUTiming.JumpCycles(33807296, true);
            ctx.R14 = 33904101;
            Recomp.PushActiveCall(33904100);
            Funcs.FUN_0203DBC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904100)) return;
        L68:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33904096, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904224);
            ctx.R0 = 2947578983;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33904107;
            Recomp.PushActiveCall(33904106);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904106)) return;
        L69:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33904096, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904188);
            ctx.R0 = 4197208857;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890680, true);
            ctx.R14 = 33904113;
            Recomp.PushActiveCall(33904112);
            Funcs.FUN_02052178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904112)) return;
        L70:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33904096, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33839476, true);
            ctx.R14 = 33904117;
            Recomp.PushActiveCall(33904116);
            Funcs.FUN_02045974(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904116)) return;
        L71:
            ;
            // A result of exactly 2 goes to L72 and then returns through L74. Any other value goes
            // back to L8.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904096, 2, true);
            var op259 = ctx.R0;
            var op260 = 2u;
            var result30 = op259 - op260;
            ctx.N = (int)(result30) < 0;
            ctx.Z = (uint)(result30) == 0;
            ctx.C = op259 >= op260;
            ctx.V = (int)((op259 ^ op260) & (op259 ^ result30)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33904122, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33904096, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33903586, true);
                goto L8;
            }
        L72:
            ;
            // This loads the same constant as L5, but the path continues to L73 instead of L6, so
            // the result comes from ctx.R4 instead of being 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904096, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33904160);
            ctx.R0 = 3568214824;
        L73:
            ;
            // L73 is shared by L38, which arrives with 3755641064 in ctx.R0, and by L72.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904096, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890604, true);
            ctx.R14 = 33904129;
            Recomp.PushActiveCall(33904128);
            Funcs.FUN_0205212C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33904128)) return;
        L74:
            ;
            // ctx.R4 becomes the result: 1 on the L36 route and 0 on the L66 route, as this method
            // last set it.
            Scheduler.Cycles += CPUTiming.FetchCycles(33904128, 1, true);
            var op261 = ctx.R4;
            var op262 = 0u;
            var result31 = op261 + op262;
            ctx.N = (int)(result31) < 0;
            ctx.Z = (uint)(result31) == 0;
            ctx.C = result31 < op261;
            ctx.V = (int)((op261 ^ result31) & (op262 ^ result31)) < 0;
            ctx.R0 = result31;
        L75:
            ;
            uint pc;
            do {
                // The do-while(false) lets the break skip the dispatch while still reaching the
                // CPSR write after the loop.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33904128, 2, true); //  LDMIA r13!,{r4,r5,r6,r7,r14}
                ctx.R13 = ctx.R13 + 44;
                var src = ctx.R13;
                var addr = src;
                ctx.R4 = Read32(addr);
                ctx.R5 = Read32(addr + 4);
                ctx.R6 = Read32(addr + 8);
                ctx.R7 = Read32(addr + 12);
                pc = Read32(addr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                // After the pop, ctx.R13 is back at the value it had on entry.
                ctx.R13 = src + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
                if ((pc & ~1u) == lr) break;
                // A popped address that differs from the caller's is matched against this
                // routine's own label addresses, which are the same values the JumpCycles calls
                // use before each goto.
                switch (pc & ~1u) {
                    case 33903544: goto L0;
                    case 33903546: goto L1;
                    case 33903570: goto L3;
                    case 33903572: goto L4;
                    case 33903576: goto L5;
                    case 33903578: goto L6;
                    case 33903586: goto L8;
                    case 33903602: goto L11;
                    case 33903636: goto L15;
                    case 33903746: goto L27;
                    case 33903784: goto L32;
                    case 33903800: goto L35;
                    case 33903834: goto L39;
                    case 33903840: goto L40;
                    case 33903852: goto L42;
                    case 33903864: goto L44;
                    case 33903904: goto L48;
                    case 33903958: goto L53;
                    case 33903976: goto L55;
                    case 33904010: goto L61;
                    case 33904020: goto L62;
                    case 33904036: goto L63;
                    case 33904044: goto L64;
                    case 33904078: goto L66;
                    case 33904122: goto L72;
                    case 33904124: goto L73;
                    case 33904130: goto L75;
                    default:
                        // An address inside this routine's range, from 33903530 up to but not
                        // including 33903530 + 0x2BA = 33904228, that matches no label raises
                        // JumpError. The unsigned subtraction cannot wrap, because the lower bound
                        // is checked first.
                        if (pc >= 33903530 && pc - 33903530 < 0x2BA) throw Recomp.JumpError("FUN_020553A8", 33904132, pc);
                        // ctx.R14 is captured before IndirectJump runs, so TailJump receives the
                        // value it held right after the pop, together with the caller's lr.
                        var ret = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc);
                        Recomp.TailJump(ctx, ret, lr);
                        break;
                }
            } while (false);
            // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address so the caller
            // resumes in the instruction set its return address selects. Only the low control byte
            // of CPSR is written.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFFu);
        }
    }
}
