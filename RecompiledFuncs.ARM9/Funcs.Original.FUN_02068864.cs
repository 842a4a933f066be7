/*
 * Runs one step of a small state machine kept in the word at offset 36 of the structure passed in
 * R0, working on guest registers, flags and memory through ctx, Memory and Loads. Step 1 builds an
 * object held in R7, stores it at offset 88 of the fixed block in R6 and advances to step 2. Step
 * 2 polls that object through its function table and returns 1 until the poll gives nonzero; it
 * then advances to step 3. Step 3 makes a long fixed series of calls, loops over 320-byte records
 * and changes flag bits. Every direct call is wrapped in Recomp.PushActiveCall and PopActiveCall,
 * and a pending resume can re-enter the body at any return point instead of the top.
 * Scheduler.Cycles is charged for each fetch, load, store and jump, and every path ends in one
 * epilogue that returns in R0.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its argument pointer in ctx.R0 and reads the words at offsets 24, 32, 36, 40
            /// and 44 and the halfword at offset 28 of that structure. The result comes back in
            /// ctx.R0, and R4 to R7 and R13 are restored. The caller's ctx.R14 must hold the return
            /// address, because it is saved on the guest stack and compared again at exit.
            /// </summary>
            public static void FUN_02068864(LibRecomp.RecompContext ctx)
            {
                // Reports entry to Recomp with the same address that the first block later passes
                // to NoteBlock and HandleEvents.
                Recomp.NoteEntry(33982564);
                // @as holds the caller's return address with bit 0, the Thumb bit, cleared. The
                // exit path compares the popped return address with it to choose between a plain
                // return and dispatching a jump.
                uint @as;
                @as = ctx.R14 & 4294967294u;
                // When a resume is pending, the body is entered partway through and the prologue
                // is skipped, so the frame and saved registers must already be in guest memory and
                // ctx. Each address tried below matches either a TryResumeAt argument after a call
                // or a branch target charged through JumpCycles. The first address that
                // TakePendingResume accepts picks the label.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33982588))
                    {
                        goto label_0;
                    }
                    if (Recomp.TakePendingResume(33982596))
                    {
                        goto label_1;
                    }
                    if (Recomp.TakePendingResume(33982602))
                    {
                        goto label_2;
                    }
                    if (Recomp.TakePendingResume(33982618))
                    {
                        goto label_3;
                    }
                    if (Recomp.TakePendingResume(33982620))
                    {
                        goto label_4;
                    }
                    if (Recomp.TakePendingResume(33982630))
                    {
                        goto label_5;
                    }
                    if (Recomp.TakePendingResume(33982660))
                    {
                        goto label_6;
                    }
                    if (Recomp.TakePendingResume(33982670))
                    {
                        goto label_7;
                    }
                    if (Recomp.TakePendingResume(33982690))
                    {
                        goto label_8;
                    }
                    if (Recomp.TakePendingResume(33982706))
                    {
                        goto label_9;
                    }
                    if (Recomp.TakePendingResume(33982722))
                    {
                        goto label_10;
                    }
                    if (Recomp.TakePendingResume(33982724))
                    {
                        goto label_11;
                    }
                    if (Recomp.TakePendingResume(33982732))
                    {
                        goto label_12;
                    }
                    if (Recomp.TakePendingResume(33982758))
                    {
                        goto label_13;
                    }
                    if (Recomp.TakePendingResume(33982768))
                    {
                        goto label_14;
                    }
                    if (Recomp.TakePendingResume(33982778))
                    {
                        goto label_15;
                    }
                    if (Recomp.TakePendingResume(33982786))
                    {
                        goto label_16;
                    }
                    if (Recomp.TakePendingResume(33982794))
                    {
                        goto label_17;
                    }
                    if (Recomp.TakePendingResume(33982802))
                    {
                        goto label_18;
                    }
                    if (Recomp.TakePendingResume(33982808))
                    {
                        goto label_19;
                    }
                    if (Recomp.TakePendingResume(33982820))
                    {
                        goto label_20;
                    }
                    if (Recomp.TakePendingResume(33982826))
                    {
                        goto label_21;
                    }
                    if (Recomp.TakePendingResume(33982840))
                    {
                        goto label_22;
                    }
                    if (Recomp.TakePendingResume(33982850))
                    {
                        goto label_23;
                    }
                    if (Recomp.TakePendingResume(33982872))
                    {
                        goto label_24;
                    }
                    if (Recomp.TakePendingResume(33982874))
                    {
                        goto label_25;
                    }
                    if (Recomp.TakePendingResume(33982884))
                    {
                        goto label_26;
                    }
                    if (Recomp.TakePendingResume(33982904))
                    {
                        goto label_27;
                    }
                    if (Recomp.TakePendingResume(33982916))
                    {
                        goto label_28;
                    }
                    if (Recomp.TakePendingResume(33982918))
                    {
                        goto label_29;
                    }
                    if (Recomp.TakePendingResume(33982926))
                    {
                        goto label_30;
                    }
                    if (Recomp.TakePendingResume(33982932))
                    {
                        goto label_31;
                    }
                    if (Recomp.TakePendingResume(33982942))
                    {
                        goto label_32;
                    }
                    if (Recomp.TakePendingResume(33982960))
                    {
                        goto label_33;
                    }
                    if (Recomp.TakePendingResume(33982972))
                    {
                        goto label_34;
                    }
                    if (Recomp.TakePendingResume(33982992))
                    {
                        goto label_35;
                    }
                    if (Recomp.TakePendingResume(33983004))
                    {
                        goto label_36;
                    }
                    if (Recomp.TakePendingResume(33983034))
                    {
                        goto label_37;
                    }
                    if (Recomp.TakePendingResume(33983042))
                    {
                        goto label_38;
                    }
                    if (Recomp.TakePendingResume(33983066))
                    {
                        goto label_39;
                    }
                    if (Recomp.TakePendingResume(33983072))
                    {
                        goto label_40;
                    }
                    if (Recomp.TakePendingResume(33983076))
                    {
                        goto label_41;
                    }
                    if (Recomp.TakePendingResume(33983090))
                    {
                        goto label_42;
                    }
                    if (Recomp.TakePendingResume(33983122))
                    {
                        goto label_43;
                    }
                    if (Recomp.TakePendingResume(33983134))
                    {
                        goto label_44;
                    }
                    if (Recomp.TakePendingResume(33983144))
                    {
                        goto label_45;
                    }
                    if (Recomp.TakePendingResume(33983162))
                    {
                        goto label_46;
                    }
                    if (Recomp.TakePendingResume(33983170))
                    {
                        goto label_47;
                    }
                    if (Recomp.TakePendingResume(33983174))
                    {
                        goto label_48;
                    }
                    // Resuming at 33983176 goes straight into the epilogue at label_49, so it only
                    // pops the frame and returns whatever R0 already holds.
                    if (Recomp.TakePendingResume(33983176))
                    {
                        goto label_49;
                    }
                }
                // Charges the prologue's fetches, then lets any due scheduler event run before
                // guest state is touched. HandleEvents gets the same address as NoteBlock.
                Scheduler.Cycles += CPUTiming.FetchCycles(33982560, 7, true);
                Recomp.NoteBlock(ctx, 33982564);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx,33982564);
                }
                uint @by;
                by = ctx.R13;
                uint @do;
                // Pushes R4 to R7 and the return address upward from SP-20. The epilogue reads the
                // same five words back after it adds 84 to SP.
                @do = by - 20;
                Memory.Write32(@do, ctx.R4);
                Memory.Write32(@do + 4, ctx.R5);
                Memory.Write32(@do + 8, ctx.R6);
                Memory.Write32(@do + 12, ctx.R7);
                Memory.Write32(@do + 16, ctx.R14);
                // Subtracts a timing credit for the five-word burst store. The epilogue does the
                // same for its five-word load.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(@do, 5, true);
                // The frame has 20 bytes of saved registers and 84 bytes of locals. SP+0 and SP+4
                // hold stack arguments for several calls, and SP+8 and SP+20 are local buffers
                // passed by address.
                ctx.R13 = by - 20;
                ctx.R13 = ctx.R13 - 84;
                // R5 keeps the argument pointer until label_33 or label_40 loads a fixed base into
                // it. R0 is reused for call arguments and results.
                ctx.R5 = ctx.R0;
                // The step word picks the path: 1 goes to label_0, 2 to label_16 and 3 to
                // label_19. Any other value, 0 included, goes to the shared tail at label_46.
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                // Constants like this one are charged as a word load through ReadWordCycles but
                // are assigned directly, so the value is fixed in code and not read from guest
                // memory.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983180);
                // R6 holds a fixed base for the whole function. Its halfword at 30 and its words
                // at 88, 100 and 116 are read and written below.
                ctx.R6 = 35242104;
                uint @if;
                @if = ctx.R0;
                uint @in;
                @in = 1;
                uint @is;
                @is = @if - @in;
                ctx.Z = @is == 0;
                ctx.C = @if >= @in;
                // V is the signed-overflow test for a subtraction. It is set only when the
                // operands differ in sign and the result's sign differs from the minuend, which
                // for a compare with 1 happens only when R0 is 0x80000000.
                ctx.V = (int)((@if ^ @in) & (@if ^ @is)) < 0;
                // Example: with R0 = 2, 2 - 1 = 1 leaves Z clear. Control falls through to the
                // compare with 2, where 2 - 2 = 0 sets Z and branches to label_16.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982588, true);
                    goto label_0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33982560, 2, true);
                uint on;
                on = ctx.R0;
                uint @or;
                @or = 2;
                uint @add;
                @add = on - @or;
                ctx.N = (int)@add < 0;
                ctx.Z = @add == 0;
                ctx.C = on >= @or;
                ctx.V = (int)((on ^ @or) & (on ^ @add)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982786, true);
                    goto label_16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33982560, 2, true);
                uint @and;
                @and = ctx.R0;
                uint eik;
                eik = 3;
                uint eil;
                eil = @and - eik;
                ctx.Z = eil == 0;
                ctx.C = @and >= eik;
                ctx.V = (int)((@and ^ eik) & (@and ^ eil)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982808, true);
                    goto label_19;
                }
                // No case matched, so the charged branch goes straight to label_46 and skips all
                // setup and polling.
                Scheduler.Cycles += CPUTiming.FetchCycles(33982560, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33983162, true);
                goto label_46;
                // Step 1 begins here. R4 = 140 is kept for the store at label_2, and the same 140
                // goes to FUN_02026998 in R0.
                label_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982560, 2, true) + CPUTiming.FetchCycles(33982592, 2, true);
                ctx.R4 = 140;
                uint eim;
                eim = 140;
                ctx.N = (int)eim < 0;
                ctx.Z = eim == 0;
                ctx.R0 = eim;
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
                // The return address is the call's address with bit 0 set, which marks a Thumb
                // return. PushActiveCall, TryResumeAt and the resume table all use the even
                // address.
                ctx.R14 = 33982597;
                Recomp.PushActiveCall(33982596);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                // After each call, if Recomp is unwinding and cannot resume at this call's
                // address, the function returns at once and leaves its frame and saved registers
                // on the guest stack for a later resume.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982596))
                {
                    return;
                }
                // R7 takes FUN_02026998's result, with flags set as for an add of zero. R0 still
                // holds the same value when FUN_02026E04 is called.
                label_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982592, 3, true);
                uint ein;
                ein = ctx.R0;
                uint eio;
                eio = 0;
                uint eip;
                eip = ein + eio;
                ctx.N = (int)eip < 0;
                ctx.Z = eip == 0;
                ctx.C = eip < ein;
                ctx.V = (int)((ein ^ eip) & (eio ^ eip)) < 0;
                ctx.R7 = eip;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
                ctx.R14 = 33982603;
                Recomp.PushActiveCall(33982602);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982602))
                {
                    return;
                }
                label_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982592, 5, true);
                ctx.R1 = 1;
                // FUN_02026E04's result in R0 is used as an address: R4, loaded with 140 before
                // the first call, goes into its first word and 1 into the next.
                Memory.Write32(ctx.R0, ctx.R4);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                uint eiq;
                eiq = ctx.R7;
                ctx.Z = eiq == 0;
                // A zero R7 skips FUN_020719D8 and leaves R7 at zero for the rest of step 1.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982620, true);
                    goto label_4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33982592, 3, true);
                uint eir;
                eir = ctx.R7;
                uint eis;
                eis = 0;
                uint eit;
                eit = eir + eis;
                ctx.N = (int)eit < 0;
                ctx.Z = eit == 0;
                ctx.C = eit < eir;
                ctx.V = (int)((eir ^ eit) & (eis ^ eit)) < 0;
                // Passes R7 again to FUN_020719D8, whose result replaces R7 at label_3.
                ctx.R0 = eit;
                Scheduler.Cycles += CPUTiming.JumpCycles(34019800, true);
                ctx.R14 = 33982619;
                Recomp.PushActiveCall(33982618);
                Funcs.FUN_020719D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982618))
                {
                    return;
                }
                label_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982592, 1, true);
                ctx.R7 = ctx.R0;
                // R3 becomes 1 only when the word at R5+40 equals 1. Any other value, 0 included,
                // leaves R3 at 0.
                label_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982592, 2, true) + CPUTiming.FetchCycles(33982624, 2, true);
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                ctx.R3 = 1;
                uint eiu;
                eiu = ctx.R0 - 1;
                ctx.Z = eiu == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982630, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33982624, 1, true);
                    ctx.R3 = 0;
                }
                // Replaces bit 2 of the word at R7+100 (R7+72, then +28) with R3. Bit 2 is first
                // cleared with ~4.
                label_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982624, 12, true);
                ctx.R1 = ctx.R7;
                ctx.R1 = ctx.R1 + 72;
                ctx.R0 = Loads.Word(ctx.R1 + 28);
                ctx.R2 = 4;
                ctx.R0 = ctx.R0 & ~ctx.R2;
                // R3 << 31 >> 29 moves bit 0 to bit 2: R3 = 1 gives 0x80000000 >> 29 = 4, and R3 =
                // 0 gives 0.
                ctx.R2 = ctx.R3 << 31;
                ctx.R2 = ctx.R2 >> 29;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1 + 28, ctx.R0);
                // A nonzero word at R5+44 is copied to R7+136. A zero word leaves that field
                // untouched.
                ctx.R1 = Loads.Word(ctx.R5 + 44);
                uint eiv;
                eiv = ctx.R1;
                uint eiw;
                eiw = 0;
                uint eix;
                eix = eiv - eiw;
                ctx.Z = eix == 0;
                ctx.C = eiv >= eiw;
                ctx.V = (int)((eiv ^ eiw) & (eiv ^ eix)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982660, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33982624, 1, true) + CPUTiming.FetchCycles(33982656, 2, true);
                    ctx.R0 = ctx.R7;
                    uint eiy;
                    eiy = ctx.R0;
                    uint eiz;
                    eiz = 136;
                    uint eja;
                    eja = eiy + eiz;
                    ctx.C = eja < eiy;
                    ctx.V = (int)((eiy ^ eja) & (eiz ^ eja)) < 0;
                    ctx.R0 = eja;
                    Memory.Write32(ctx.R0, ctx.R1);
                }
                // Calls FUN_0202988C with two constants in R0 and R1 and 1 in R2. The same call
                // shape recurs at label_14 (R2 = 0), label_19 (R2 = 1) and label_45 (R2 = 0) with
                // other constants.
                label_6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982656, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983184);
                ctx.R0 = 34602352;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983188);
                ctx.R1 = 5579;
                uint ejb;
                ejb = 1;
                ctx.N = (int)ejb < 0;
                ctx.Z = ejb == 0;
                ctx.R2 = ejb;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
                ctx.R14 = 33982671;
                Recomp.PushActiveCall(33982670);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982670))
                {
                    return;
                }
                // A nonzero word at R5+24 adds one FUN_0202D55C call before the one at label_8. R2
                // still carries that word as the third argument, and SP+0 and SP+4 are zeroed as
                // stack arguments.
                label_7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982656, 3, true);
                ctx.R2 = Loads.Word(ctx.R5 + 24);
                uint ejc;
                ejc = ctx.R2;
                uint ejd;
                ejd = 0;
                uint eje;
                eje = ejc - ejd;
                ctx.Z = eje == 0;
                ctx.C = ejc >= ejd;
                ctx.V = (int)((ejc ^ ejd) & (ejc ^ eje)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982690, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33982656, 6, true) + CPUTiming.FetchCycles(33982688, 1, true);
                    uint ejf;
                    ejf = 0;
                    ctx.N = (int)ejf < 0;
                    ctx.Z = ejf == 0;
                    ctx.R3 = ejf;
                    Memory.Write32(ctx.R13, ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33983192);
                    ctx.R0 = 35242744;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33983196);
                    ctx.R1 = 34602292;
                    Memory.Write32(ctx.R13 + 4, ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33740124, true);
                    ctx.R14 = 33982691;
                    Recomp.PushActiveCall(33982690);
                    Funcs.FUN_0202D55C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982690))
                    {
                        return;
                    }
                }
                // Runs on both paths. The same callee gets zero stack arguments, the constant that
                // went in R0 above now in R1, a different constant in R2, and the buffer at SP+20
                // in R0, which label_12 passes on again.
                label_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982688, 8, true);
                uint ejg;
                ejg = 0;
                ctx.N = (int)ejg < 0;
                ctx.Z = ejg == 0;
                ctx.R3 = ejg;
                Memory.Write32(ctx.R13, ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983192);
                ctx.R1 = 35242744;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983200);
                ctx.R2 = 34602276;
                Memory.Write32(ctx.R13 + 4, ctx.R3);
                ctx.R0 = ctx.R13 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(33740124, true);
                ctx.R14 = 33982707;
                Recomp.PushActiveCall(33982706);
                Funcs.FUN_0202D55C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982706))
                {
                    return;
                }
                // Chooses the value stored at offset 92 of the block at 34601228. When the
                // halfword at R6+30 equals 78 << 2 = 312, R0 becomes 75 << 12 = 307200; otherwise
                // label_10 loads 460800.
                label_9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982688, 5, true);
                ctx.R0 = 78;
                ctx.R1 = Loads.Halfword(ctx.R6 + 30);
                ctx.R0 = ctx.R0 << 2;
                uint ejh;
                ejh = ctx.R1;
                uint eji;
                eji = ctx.R0;
                uint ejj;
                ejj = ejh - eji;
                ctx.N = (int)ejj < 0;
                ctx.Z = ejj == 0;
                ctx.C = ejh >= eji;
                ctx.V = (int)((ejh ^ eji) & (ejh ^ ejj)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982722, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33982688, 2, true) + CPUTiming.FetchCycles(33982720, 1, true);
                    ctx.R0 = 75;
                    uint ejk;
                    ejk = ctx.R0 << 12;
                    ctx.N = (int)ejk < 0;
                    ctx.Z = ejk == 0;
                    // The carry from the shift is bit 20 of the value before the shift, the last
                    // bit moved out by a left shift of 12.
                    ctx.C = (ctx.R0 & 1048576u) != 0;
                    ctx.R0 = ejk;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982724, true);
                    goto label_11;
                }
                label_10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982720, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983204);
                ctx.R0 = 460800;
                // The chosen value is stored at 34601228+92 and also passed in R0 to FUN_02026998,
                // the callee used at label_0.
                label_11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982720, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983208);
                ctx.R1 = 34601228;
                Memory.Write32(ctx.R1 + 92, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
                ctx.R14 = 33982733;
                Recomp.PushActiveCall(33982732);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982732))
                {
                    return;
                }
                // FUN_02026998's result is saved at 35242232+28 and read back as R1 for
                // FUN_0202EA00. R2 rereads the value stored at label_11, R3 points 32 bytes into
                // the R7 object, and R0 is the buffer filled at label_8.
                label_12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982720, 10, true) + CPUTiming.FetchCycles(33982752, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983212);
                ctx.R4 = 35242232;
                ctx.R3 = ctx.R7;
                Memory.Write32(ctx.R4 + 28, ctx.R0);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13, ctx.R0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983208);
                ctx.R2 = 34601228;
                ctx.R1 = Loads.Word(ctx.R4 + 28);
                ctx.R2 = Loads.Word(ctx.R2 + 92);
                ctx.R0 = ctx.R13 + 20;
                uint ejl;
                ejl = ctx.R3;
                uint ejm;
                ejm = 32;
                uint ejn;
                ejn = ejl + ejm;
                ctx.N = (int)ejn < 0;
                ctx.Z = ejn == 0;
                ctx.C = ejn < ejl;
                ctx.V = (int)((ejl ^ ejn) & (ejm ^ ejn)) < 0;
                ctx.R3 = ejn;
                Scheduler.Cycles += CPUTiming.JumpCycles(33745408, true);
                ctx.R14 = 33982759;
                Recomp.PushActiveCall(33982758);
                Funcs.FUN_0202EA00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982758))
                {
                    return;
                }
                // R4 still holds 35242232, so R1 rereads the same saved result. FUN_02071A00 gets
                // the R7 object in R0.
                label_13:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982752, 5, true);
                ctx.R1 = Loads.Word(ctx.R4 + 28);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983192);
                ctx.R2 = 35242744;
                uint ejo;
                ejo = ctx.R7;
                uint ejp;
                ejp = 0;
                uint ejq;
                ejq = ejo + ejp;
                ctx.N = (int)ejq < 0;
                ctx.Z = ejq == 0;
                ctx.C = ejq < ejo;
                ctx.V = (int)((ejo ^ ejq) & (ejp ^ ejq)) < 0;
                ctx.R0 = ejq;
                Scheduler.Cycles += CPUTiming.JumpCycles(34019840, true);
                ctx.R14 = 33982769;
                Recomp.PushActiveCall(33982768);
                Funcs.FUN_02071A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982768))
                {
                    return;
                }
                label_14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982752, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983216);
                ctx.R0 = 34602512;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983220);
                ctx.R1 = 5597;
                uint ejr;
                ejr = 0;
                ctx.N = (int)ejr < 0;
                ctx.Z = ejr == 0;
                ctx.R2 = ejr;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
                ctx.R14 = 33982779;
                Recomp.PushActiveCall(33982778);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982778))
                {
                    return;
                }
                // Stores the R7 object at R6+88 and raises the step word from 1 to 2. Control then
                // falls into the step 2 poll within the same call.
                label_15:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982752, 3, true) + CPUTiming.FetchCycles(33982784, 1, true);
                Memory.Write32(ctx.R6 + 88, ctx.R7);
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                uint ejs;
                ejs = ctx.R0;
                uint ejt;
                ejt = 1;
                uint eju;
                eju = ejs + ejt;
                ctx.N = (int)eju < 0;
                ctx.Z = eju == 0;
                ctx.C = eju < ejs;
                ctx.V = (int)((ejs ^ eju) & (ejt ^ eju)) < 0;
                ctx.R0 = eju;
                Memory.Write32(ctx.R5 + 36, ctx.R0);
                // Step 2 poll. It calls through the function pointer at offset 24 of the table
                // whose address is the first word of the object at R6+88, with that object in R0.
                // The target comes from guest memory and is resolved by Recomp.LookupFunc.
                label_16:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982784, 4, true);
                ctx.R0 = Loads.Word(ctx.R6 + 88);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 24);
                uint ejv;
                ejv = ctx.R1;
                ctx.R14 = 33982795;
                // The second JumpCycles argument is bit 0 of the loaded pointer, the same bit
                // tested on every indirect target here.
                Scheduler.Cycles += CPUTiming.JumpCycles(ejv, (ejv & 1u) != 0);
                ctx.R14 = 33982795;
                Recomp.LookupFunc(ejv)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982794))
                {
                    return;
                }
                // A zero poll result returns 1 at once through label_49 and leaves the step word
                // at 2, so the next call polls again. A nonzero result continues.
                label_17:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982784, 2, true);
                uint ejw;
                ejw = ctx.R0;
                uint ejx;
                ejx = 0;
                uint ejy;
                ejy = ejw - ejx;
                ctx.Z = ejy == 0;
                ctx.C = ejw >= ejx;
                ctx.V = (int)((ejw ^ ejx) & (ejw ^ ejy)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982802, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33982784, 2, true);
                    uint ejz;
                    ejz = 1;
                    ctx.N = (int)ejz < 0;
                    ctx.Z = ejz == 0;
                    ctx.R0 = ejz;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33983176, true);
                    goto label_49;
                }
                // Raises the step word to 3 and falls into the sequence that a later call with
                // step 3 enters directly at label_19.
                label_18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982784, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                uint eka;
                eka = ctx.R0;
                uint ekb;
                ekb = 1;
                uint ekc;
                ekc = eka + ekb;
                ctx.C = ekc < eka;
                ctx.V = (int)((eka ^ ekc) & (ekb ^ ekc)) < 0;
                ctx.R0 = ekc;
                Memory.Write32(ctx.R5 + 36, ctx.R0);
                // The R4 = 1 set below is the bit value ORed into offset 4 of the R6+100 object at
                // label_23.
                label_19:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982784, 4, true) + CPUTiming.FetchCycles(33982816, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983224);
                ctx.R0 = 34602496;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983228);
                ctx.R1 = 5607;
                ctx.R2 = 1;
                uint ekd;
                ekd = 1;
                ctx.N = (int)ekd < 0;
                ctx.Z = ekd == 0;
                ctx.R4 = ekd;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
                ctx.R14 = 33982821;
                Recomp.PushActiveCall(33982820);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982820))
                {
                    return;
                }
                // Calls FUN_020618B4 with 1 in R0.
                label_20:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982816, 3, true);
                uint eke;
                eke = 1;
                ctx.N = (int)eke < 0;
                ctx.Z = eke == 0;
                ctx.R0 = eke;
                Scheduler.Cycles += CPUTiming.JumpCycles(33953972, true);
                ctx.R14 = 33982827;
                Recomp.PushActiveCall(33982826);
                Funcs.FUN_020618B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982826))
                {
                    return;
                }
                // The word at R5+24 picks between two branches that rejoin at label_40. Zero runs
                // label_21 to label_24, and nonzero runs label_25 to label_39.
                label_21:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982816, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 24);
                uint ekf;
                ekf = ctx.R0;
                uint ekg;
                ekg = 0;
                uint ekh;
                ekh = ekf - ekg;
                ctx.N = (int)ekh < 0;
                ctx.Z = ekh == 0;
                ctx.C = ekf >= ekg;
                ctx.V = (int)((ekf ^ ekg) & (ekf ^ ekh)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982874, true);
                    goto label_25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33982816, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983232);
                ctx.R1 = 35244576;
                // R0 is the local buffer at SP+8, which the following calls receive in R1.
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
                ctx.R14 = 33982841;
                Recomp.PushActiveCall(33982840);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982840))
                {
                    return;
                }
                // Makes a second table call on the R6+88 object, this time through the pointer at
                // offset 16, with the SP+8 buffer in R1.
                label_22:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982816, 4, true) + CPUTiming.FetchCycles(33982848, 1, true);
                ctx.R0 = Loads.Word(ctx.R6 + 88);
                ctx.R1 = ctx.R13 + 8;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 16);
                uint eki;
                eki = ctx.R2;
                ctx.R14 = 33982851;
                Scheduler.Cycles += CPUTiming.JumpCycles(eki, (eki & 1u) != 0);
                ctx.R14 = 33982851;
                Recomp.LookupFunc(eki)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982850))
                {
                    return;
                }
                // Sets bit 0 of the word at offset 4 of the object at R6+100 by clearing the bit
                // and ORing R4, which is 1 from label_19. It then calls FUN_02029164 with that
                // object plus 244 in R0 and the SP+8 buffer in R1.
                label_23:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982848, 11, true);
                ctx.R0 = Loads.Word(ctx.R6 + 100);
                ctx.R1 = 1;
                ctx.R2 = Loads.Word(ctx.R0 + 4);
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R4;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                uint ekj;
                ekj = ctx.R0;
                uint ekk;
                ekk = 244;
                uint ekl;
                ekl = ekj + ekk;
                ctx.N = (int)ekl < 0;
                ctx.Z = ekl == 0;
                ctx.C = ekl < ekj;
                ctx.V = (int)((ekj ^ ekl) & (ekk ^ ekl)) < 0;
                ctx.R0 = ekl;
                ctx.R1 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
                ctx.R14 = 33982873;
                Recomp.PushActiveCall(33982872);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982872))
                {
                    return;
                }
                // The zero branch skips label_25 to label_39 and joins at label_40.
                label_24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982848, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33983072, true);
                goto label_40;
                // Passes the halfword at R5+28, the word at R5+32 and the R6+88 object to
                // FUN_020718FC. Its result, kept in R4, chooses the next steps.
                label_25:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982848, 3, true) + CPUTiming.FetchCycles(33982880, 2, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 28);
                ctx.R0 = Loads.Word(ctx.R6 + 88);
                ctx.R2 = Loads.Word(ctx.R5 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(34019580, true);
                ctx.R14 = 33982885;
                Recomp.PushActiveCall(33982884);
                Funcs.FUN_020718FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982884))
                {
                    return;
                }
                // A zero result goes to label_29, which calls FUN_02032ADC with R1 = 0 and then
                // FUN_020290C0 on the buffer. A nonzero result is used as an address: offsets 4, 8
                // and 12 of it go in R1 to R3 for FUN_020290D4.
                label_26:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982880, 2, true);
                uint ekm;
                ekm = ctx.R0;
                uint ekn;
                ekn = 0;
                uint eko;
                eko = ekm + ekn;
                ctx.Z = eko == 0;
                ctx.C = eko < ekm;
                ctx.V = (int)((ekm ^ eko) & (ekn ^ eko)) < 0;
                ctx.R4 = eko;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982918, true);
                    goto label_29;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33982880, 8, true);
                ctx.R2 = ctx.R4;
                ctx.R3 = ctx.R4;
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = ctx.R4 + 4;
                ctx.R2 = ctx.R2 + 8;
                uint ekp;
                ekp = ctx.R3;
                uint ekq;
                ekq = 12;
                uint ekr;
                ekr = ekp + ekq;
                ctx.N = (int)ekr < 0;
                ctx.Z = ekr == 0;
                ctx.C = ekr < ekp;
                ctx.V = (int)((ekp ^ ekr) & (ekq ^ ekr)) < 0;
                ctx.R3 = ekr;
                Scheduler.Cycles += CPUTiming.JumpCycles(33722580, false);
                ctx.R14 = 33982905;
                Recomp.PushActiveCall(33982904);
                Funcs.FUN_020290D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982904))
                {
                    return;
                }
                // Takes bits 23 and 24 of the word at R4+16 as a value from 0 to 3. The shift left
                // by 7 moves bit 24 to bit 31, and the shift right by 30 keeps the top two bits,
                // so 0x01800000 gives 3.
                label_27:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982880, 4, true) + CPUTiming.FetchCycles(33982912, 2, true);
                ctx.R1 = Loads.Word(ctx.R4 + 16);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983236);
                ctx.R0 = 35244528;
                ctx.R1 = ctx.R1 << 7;
                uint eks;
                eks = ctx.R1 >> 30;
                ctx.N = (int)eks < 0;
                ctx.Z = eks == 0;
                // C gets bit 22 of the loaded word, the last bit moved out by the right shift.
                ctx.C = (ctx.R1 & 536870912u) != 0;
                ctx.R1 = eks;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
                ctx.R14 = 33982917;
                Recomp.PushActiveCall(33982916);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982916))
                {
                    return;
                }
                // The nonzero path skips label_29 and label_30, so only the zero path calls
                // FUN_020290C0.
                label_28:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982912, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33982932, true);
                goto label_31;
                label_29:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982912, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983236);
                ctx.R0 = 35244528;
                uint ekt;
                ekt = 0;
                ctx.N = (int)ekt < 0;
                ctx.Z = ekt == 0;
                ctx.R1 = ekt;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
                ctx.R14 = 33982927;
                Recomp.PushActiveCall(33982926);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982926))
                {
                    return;
                }
                label_30:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982912, 3, true);
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33722560, false);
                ctx.R14 = 33982933;
                Recomp.PushActiveCall(33982932);
                Funcs.FUN_020290C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982932))
                {
                    return;
                }
                // Both branches meet here and repeat the offset-16 table call on the R6+88 object
                // with the SP+8 buffer.
                label_31:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982912, 5, true);
                ctx.R0 = Loads.Word(ctx.R6 + 88);
                ctx.R1 = ctx.R13 + 8;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 16);
                uint eku;
                eku = ctx.R2;
                ctx.R14 = 33982943;
                Scheduler.Cycles += CPUTiming.JumpCycles(eku, (eku & 1u) != 0);
                ctx.R14 = 33982943;
                Recomp.LookupFunc(eku)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982942))
                {
                    return;
                }
                // Adds 819 to the word at SP+12, the second word of the SP+8 buffer. It then calls
                // FUN_02031250 with the word at offset 12 of the R6+88 object and the buffer; the
                // result overwrites SP+12 at label_33.
                label_32:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982912, 1, true) + CPUTiming.FetchCycles(33982944, 8, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983240);
                ctx.R0 = 819;
                uint ekv;
                ekv = ctx.R1;
                uint ekw;
                ekw = ctx.R0;
                uint ekx;
                ekx = ekv + ekw;
                ctx.N = (int)ekx < 0;
                ctx.Z = ekx == 0;
                ctx.C = ekx < ekv;
                ctx.V = (int)((ekv ^ ekx) & (ekw ^ ekx)) < 0;
                ctx.R0 = ekx;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R6 + 88);
                ctx.R1 = ctx.R13 + 8;
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                Scheduler.Cycles += CPUTiming.JumpCycles(33755728, false);
                ctx.R14 = 33982961;
                Recomp.PushActiveCall(33982960);
                Funcs.FUN_02031250(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982960))
                {
                    return;
                }
                // From here R5 holds the fixed base 35244460 instead of the argument pointer, and
                // the loops below index it in 320-byte steps.
                label_33:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982944, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983244);
                ctx.R5 = 35244460;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                uint eky;
                eky = ctx.R5;
                uint ekz;
                ekz = 0;
                uint ela;
                ela = eky + ekz;
                ctx.N = (int)ela < 0;
                ctx.Z = ela == 0;
                ctx.C = ela < eky;
                ctx.V = (int)((eky ^ ela) & (ekz ^ ela)) < 0;
                ctx.R0 = ela;
                ctx.R1 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(34352460, true);
                ctx.R14 = 33982973;
                Recomp.PushActiveCall(33982972);
                Funcs.FUN_020C2D4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982972))
                {
                    return;
                }
                label_34:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982944, 2, true) + CPUTiming.FetchCycles(33982976, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983248);
                ctx.R1 = 35244716;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983252);
                ctx.R0 = 4294966783u;
                ctx.R2 = Loads.Word(ctx.R1);
                // R4 = 1 starts the loop at label_35, so the loop covers indexes 1 to 3 only.
                // Index 0, at R5 itself, goes to FUN_020BEFB4 with R1 = 1.
                ctx.R4 = 1;
                // The mask is all ones except bit 9 (4294967295 - 512), so the AND clears only
                // that bit of the word at 35244716.
                ctx.R0 = ctx.R0 & ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                uint elb;
                elb = ctx.R5;
                uint elc;
                elc = 0;
                uint eld;
                eld = elb + elc;
                ctx.C = eld < elb;
                ctx.V = (int)((elb ^ eld) & (elc ^ eld)) < 0;
                ctx.R0 = eld;
                uint ele;
                ele = 1;
                ctx.N = (int)ele < 0;
                ctx.Z = ele == 0;
                ctx.R1 = ele;
                Scheduler.Cycles += CPUTiming.JumpCycles(34336692, true);
                ctx.R14 = 33982993;
                Recomp.PushActiveCall(33982992);
                Funcs.FUN_020BEFB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33982992))
                {
                    return;
                }
                // The loop head checks for due scheduler events on every pass, as the function
                // entry does.
                label_35:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982976, 6, true);
                Recomp.NoteBlock(ctx, 33982992);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx,33982992);
                }
                // R0 = R5 + R4 * 320, built as (R4 + (R4 << 2)) << 6. For R4 = 3 that is (3 + 12)
                // << 6 = 960.
                ctx.R0 = ctx.R4 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = ctx.R0 << 6;
                uint elf;
                elf = ctx.R5;
                uint elg;
                elg = ctx.R0;
                uint elh;
                elh = elf + elg;
                ctx.N = (int)elh < 0;
                ctx.Z = elh == 0;
                ctx.C = elh < elf;
                ctx.V = (int)((elf ^ elh) & (elg ^ elh)) < 0;
                ctx.R0 = elh;
                Scheduler.Cycles += CPUTiming.JumpCycles(34352636, true);
                ctx.R14 = 33983005;
                Recomp.PushActiveCall(33983004);
                Funcs.FUN_020C2DFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983004))
                {
                    return;
                }
                // Increments R4 and repeats while R4 < 4 by signed compare (N != V), so passes run
                // for R4 = 1, 2 and 3.
                label_36:
                Scheduler.Cycles += CPUTiming.FetchCycles(33982976, 2, true) + CPUTiming.FetchCycles(33983008, 1, true);
                ctx.R4 = ctx.R4 + 1;
                uint eli;
                eli = ctx.R4;
                uint elj;
                elj = 4;
                uint elk;
                elk = eli - elj;
                ctx.N = (int)elk < 0;
                ctx.V = (int)((eli ^ elj) & (eli ^ elk)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33982992, true);
                    goto label_35;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33983008, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983256);
                ctx.R1 = 35242200;
                ctx.R0 = 3;
                // Sign-extends the byte at 35242200 + 3, so a byte of 0xFF reads as -1 and skips
                // the call.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                uint ell;
                ell = ctx.R2;
                uint elm;
                elm = 0;
                uint eln;
                eln = ell - elm;
                ctx.N = (int)eln < 0;
                ctx.Z = eln == 0;
                ctx.C = ell >= elm;
                ctx.V = (int)((ell ^ elm) & (ell ^ eln)) < 0;
                // A value n of 0 or more calls FUN_020C2DFC on 35245740 + n * 320. For n = 2 that
                // is 35245740 + 640 = 35246380.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33983034, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33983008, 7, true);
                    ctx.R0 = ctx.R2 << 2;
                    ctx.R0 = ctx.R2 + ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33983260);
                    ctx.R1 = 35245740;
                    ctx.R0 = ctx.R0 << 6;
                    uint elo;
                    elo = ctx.R1;
                    uint elp;
                    elp = ctx.R0;
                    uint elq;
                    elq = elo + elp;
                    ctx.N = (int)elq < 0;
                    ctx.Z = elq == 0;
                    ctx.C = elq < elo;
                    ctx.V = (int)((elo ^ elq) & (elp ^ elq)) < 0;
                    ctx.R0 = elq;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34352636, true);
                    ctx.R14 = 33983035;
                    Recomp.PushActiveCall(33983034);
                    Funcs.FUN_020C2DFC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983034))
                    {
                        return;
                    }
                }
                // Calls through the pointer at offset 12 of the function table of the object at
                // R6+100, with that object in R0.
                label_37:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983008, 3, true) + CPUTiming.FetchCycles(33983040, 1, true);
                ctx.R0 = Loads.Word(ctx.R6 + 100);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint elr;
                elr = ctx.R1;
                ctx.R14 = 33983043;
                Scheduler.Cycles += CPUTiming.JumpCycles(elr, (elr & 1u) != 0);
                ctx.R14 = 33983043;
                Recomp.LookupFunc(elr)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983042))
                {
                    return;
                }
                // Repeats label_23's steps on the R6+100 object: it sets bit 0 of the object's
                // word at offset 4, then calls FUN_02029164 on the object plus 244 with the SP+8
                // buffer. R4 = 1 is reused at label_39.
                label_38:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983040, 12, true);
                ctx.R0 = Loads.Word(ctx.R6 + 100);
                ctx.R1 = 1;
                ctx.R2 = Loads.Word(ctx.R0 + 4);
                ctx.R4 = 1;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R4;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                uint els;
                els = ctx.R0;
                uint elt;
                elt = 244;
                uint elu;
                elu = els + elt;
                ctx.N = (int)elu < 0;
                ctx.Z = elu == 0;
                ctx.C = elu < els;
                ctx.V = (int)((els ^ elu) & (elt ^ elu)) < 0;
                ctx.R0 = elu;
                ctx.R1 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
                ctx.R14 = 33983067;
                Recomp.PushActiveCall(33983066);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983066))
                {
                    return;
                }
                label_39:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983040, 3, true);
                // Sets bit 0 of the word at R6+116. label_45 later clears bit 1 of the same word.
                ctx.R0 = Loads.Word(ctx.R6 + 116);
                ctx.R0 = ctx.R0 | ctx.R4;
                Memory.Write32(ctx.R6 + 116, ctx.R0);
                // Both branches join here. R5 is reloaded with 35244460 because the zero branch
                // never set it, and R4 = 0 starts a loop over all four records.
                label_40:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983072, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983244);
                ctx.R5 = 35244460;
                ctx.R4 = 0;
                label_41:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983072, 7, true);
                Recomp.NoteBlock(ctx, 33983076);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx,33983076);
                }
                // Each pass calls FUN_020718E8 with the R6+88 object in R0 and record R4 at R5 +
                // R4 * 320 in R1. For R4 = 0 to 3 the offsets are 0, 320, 640 and 960.
                ctx.R1 = ctx.R4 << 2;
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R1 = ctx.R1 << 6;
                ctx.R0 = Loads.Word(ctx.R6 + 88);
                uint elv;
                elv = ctx.R5;
                uint elw;
                elw = ctx.R1;
                uint elx;
                elx = elv + elw;
                ctx.N = (int)elx < 0;
                ctx.Z = elx == 0;
                ctx.C = elx < elv;
                ctx.V = (int)((elv ^ elx) & (elw ^ elx)) < 0;
                ctx.R1 = elx;
                Scheduler.Cycles += CPUTiming.JumpCycles(34019560, true);
                ctx.R14 = 33983091;
                Recomp.PushActiveCall(33983090);
                Funcs.FUN_020718E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983090))
                {
                    return;
                }
                label_42:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983072, 3, true);
                // Loops back while R4 < 4 by signed compare.
                ctx.R4 = ctx.R4 + 1;
                uint ely;
                ely = ctx.R4;
                uint elz;
                elz = 4;
                uint ema;
                ema = ely - elz;
                ctx.N = (int)ema < 0;
                ctx.V = (int)((ely ^ elz) & (ely ^ ema)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33983076, true);
                    goto label_41;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33983072, 4, true) + CPUTiming.FetchCycles(33983104, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983256);
                ctx.R1 = 35242200;
                ctx.R0 = 3;
                // Uses the same signed-byte test as after the first loop. A value n of 0 or more
                // passes 35245740 + n * 320 with the R6+88 object to FUN_020718E8, and a negative
                // value skips the call.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                uint emb;
                emb = ctx.R3;
                uint emc;
                emc = 0;
                uint emd;
                emd = emb - emc;
                ctx.N = (int)emd < 0;
                ctx.V = (int)((emb ^ emc) & (emb ^ emd)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33983122, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33983104, 8, true);
                    ctx.R1 = ctx.R3 << 2;
                    ctx.R1 = ctx.R3 + ctx.R1;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33983260);
                    ctx.R2 = 35245740;
                    ctx.R1 = ctx.R1 << 6;
                    ctx.R0 = Loads.Word(ctx.R6 + 88);
                    uint eme;
                    eme = ctx.R2;
                    uint emf;
                    emf = ctx.R1;
                    uint emg;
                    emg = eme + emf;
                    ctx.N = (int)emg < 0;
                    ctx.Z = emg == 0;
                    ctx.C = emg < eme;
                    ctx.V = (int)((eme ^ emg) & (emf ^ emg)) < 0;
                    ctx.R1 = emg;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34019560, true);
                    ctx.R14 = 33983123;
                    Recomp.PushActiveCall(33983122);
                    Funcs.FUN_020718E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983122))
                    {
                        return;
                    }
                }
                label_43:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983104, 6, true);
                // R4 now holds the R6+88 object. FUN_020339F4 gets its address plus 32 in R0 and 0
                // in R1.
                ctx.R4 = Loads.Word(ctx.R6 + 88);
                ctx.R1 = 0;
                ctx.R0 = ctx.R4;
                uint emh;
                emh = ctx.R0;
                uint emi;
                emi = 32;
                uint emj;
                emj = emh + emi;
                ctx.N = (int)emj < 0;
                ctx.Z = emj == 0;
                ctx.C = emj < emh;
                ctx.V = (int)((emh ^ emj) & (emi ^ emj)) < 0;
                ctx.R0 = emj;
                Scheduler.Cycles += CPUTiming.JumpCycles(33765876, true);
                ctx.R14 = 33983135;
                Recomp.PushActiveCall(33983134);
                Funcs.FUN_020339F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983134))
                {
                    return;
                }
                label_44:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983104, 1, true) + CPUTiming.FetchCycles(33983136, 4, true);
                // FUN_020BE6B0 receives the R6+88 object plus 16 in R0 and 0 in R1.
                ctx.R4 = ctx.R4 + 16;
                uint emk;
                emk = ctx.R4;
                uint eml;
                eml = 0;
                uint emm;
                emm = emk + eml;
                ctx.C = emm < emk;
                ctx.V = (int)((emk ^ emm) & (eml ^ emm)) < 0;
                ctx.R0 = emm;
                uint emn;
                emn = 0;
                ctx.N = (int)emn < 0;
                ctx.Z = emn == 0;
                ctx.R1 = emn;
                Scheduler.Cycles += CPUTiming.JumpCycles(34334384, true);
                ctx.R14 = 33983145;
                Recomp.PushActiveCall(33983144);
                Funcs.FUN_020BE6B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983144))
                {
                    return;
                }
                label_45:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983136, 9, true);
                ctx.R1 = Loads.Word(ctx.R6 + 116);
                ctx.R0 = 2;
                // Clears bit 1 of the word at R6+116 with an AND against ~2, then makes the last
                // FUN_0202988C call with R2 = 0.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write32(ctx.R6 + 116, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983264);
                ctx.R0 = 34602480;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33983268);
                ctx.R1 = 5694;
                uint emo;
                emo = 0;
                ctx.N = (int)emo < 0;
                ctx.Z = emo == 0;
                ctx.R2 = emo;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724556, true);
                ctx.R14 = 33983163;
                Recomp.PushActiveCall(33983162);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983162))
                {
                    return;
                }
                // The shared tail, reached by every path except the early return for a zero poll,
                // including step values other than 1, 2 and 3. It calls FUN_020C9E64 with 15 and
                // 3, then FUN_02061F2C.
                label_46:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983136, 3, true) + CPUTiming.FetchCycles(33983168, 1, true);
                ctx.R0 = 15;
                uint emp;
                emp = 3;
                ctx.N = (int)emp < 0;
                ctx.Z = emp == 0;
                ctx.R1 = emp;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381412, true);
                ctx.R14 = 33983171;
                Recomp.PushActiveCall(33983170);
                Funcs.FUN_020C9E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983170))
                {
                    return;
                }
                label_47:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983168, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33955628, true);
                ctx.R14 = 33983175;
                Recomp.PushActiveCall(33983174);
                Funcs.FUN_02061F2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33983174))
                {
                    return;
                }
                label_48:
                Scheduler.Cycles += CPUTiming.FetchCycles(33983168, 1, true);
                // Every path through the tail returns 0.
                uint emq;
                emq = 0;
                ctx.N = (int)emq < 0;
                ctx.Z = emq == 0;
                ctx.R0 = emq;
                // The epilogue adds an extra cycle on top of the fetch cost. SP + 84 drops the
                // locals, the five loads restore R4 to R7 and fetch the return address into emt,
                // and SP + 20 leaves the stack as the caller had it.
                label_49:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33983168, 2, true);
                ctx.R13 = ctx.R13 + 84;
                uint emr;
                emr = ctx.R13;
                uint ems;
                ems = emr;
                ctx.R4 = Memory.Read32(ems);
                ctx.R5 = Memory.Read32(ems + 4);
                ctx.R6 = Memory.Read32(ems + 8);
                ctx.R7 = Memory.Read32(ems + 12);
                uint emt;
                emt = Memory.Read32(ems + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ems, 5, false);
                ctx.R13 = emr + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(emt, (emt & 1u) != 0);
                // A popped return address equal to the entry R14, ignoring bit 0, is a normal
                // return. The code at end then sets the Thumb bit from bit 0 of emt.
                if ((emt & 4294967294u) == @as)
                {
                    goto end;
                }
                // Otherwise the popped value is treated as a jump target. Addresses that match a
                // label in this body are found by a binary search that splits at 33982850, then at
                // 33982722 or 33983034, then at one more bound before a three-way switch.
                uint emv;
                emv = emt & 4294967294u;
                if (emv <= 33982850)
                {
                    if (emv <= 33982722)
                    {
                        if (emv <= 33982630)
                        {
                            switch (emv)
                            {
                            case 33982588:
                                goto label_0;
                            case 33982620:
                                goto label_4;
                            case 33982630:
                                goto label_5;
                            }
                        }
                        else
                        {
                            switch (emv)
                            {
                            case 33982660:
                                goto label_6;
                            case 33982690:
                                goto label_8;
                            case 33982722:
                                goto label_10;
                            }
                        }
                    }
                    else
                    {
                        if (emv <= 33982794)
                        {
                            switch (emv)
                            {
                            case 33982724:
                                goto label_11;
                            case 33982786:
                                goto label_16;
                            case 33982794:
                                goto label_17;
                            }
                        }
                        else
                        {
                            switch (emv)
                            {
                            case 33982802:
                                goto label_18;
                            case 33982808:
                                goto label_19;
                            case 33982850:
                                goto label_23;
                            }
                        }
                    }
                }
                else
                {
                    if (emv <= 33983034)
                    {
                        if (emv <= 33982932)
                        {
                            switch (emv)
                            {
                            case 33982874:
                                goto label_25;
                            case 33982918:
                                goto label_29;
                            case 33982932:
                                goto label_31;
                            }
                        }
                        else
                        {
                            switch (emv)
                            {
                            case 33982942:
                                goto label_32;
                            case 33982992:
                                goto label_35;
                            case 33983034:
                                goto label_37;
                            }
                        }
                    }
                    else
                    {
                        if (emv <= 33983076)
                        {
                            switch (emv)
                            {
                            case 33983042:
                                goto label_38;
                            case 33983072:
                                goto label_40;
                            case 33983076:
                                goto label_41;
                            }
                        }
                        else
                        {
                            switch (emv)
                            {
                            case 33983122:
                                goto label_43;
                            case 33983162:
                                goto label_46;
                            case 33983176:
                                goto label_49;
                            }
                        }
                    }
                }
                // An address from 33982566 to 33983271 with no matching label lands inside this
                // body and raises Recomp.JumpError. The unsigned subtraction makes lower addresses
                // wrap to large values, so 33982560 gives 4294967290 and skips the error, while
                // 33982600 gives 34 and throws.
                if (((emt & 4294967294u) - 33982566) < 706)
                {
                    throw Recomp.JumpError("FUN_02068864", 33983178, emt);
                }
                // Any other target goes to Recomp.IndirectJump. TailJump then gets the R14 value
                // read before that jump and the entry return address @as.
                uint emu;
                emu = ctx.R14;
                Recomp.IndirectJump(ctx, emt);
                Recomp.TailJump(ctx, emu, @as);
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
                // 4294967263 clears only bit 5 before the OR.
                end:
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((emt & 1u) << 5), 255u);
            }
        }
    }
}
