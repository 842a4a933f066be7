/*
 * Two routines that run ARM9 code on a shared RecompContext. Registers and flags live in ctx,
 * stack frames are written through Memory, and each step adds its cost to Scheduler.Cycles.
 * FUN_020BB64C saves six registers and works on the object passed in R0 through a chain of calls.
 * It picks one of two calls by the value that arrived in R1, then runs an optional group of calls
 * and two fixed ones; some of these go through function addresses read from tables reached through
 * an object's first word. FUN_020BB6F4 saves R4 and the return address, makes one call, then makes
 * two calls that both get the same constant pointer. Each call site is registered with
 * PushActiveCall and can be re-entered: a pending resume at entry jumps to the label after the
 * matching site, and an unwinding callee lets TryResumeAt choose between carrying on and
 * returning.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Diagnostics.CodeAnalysis;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BB64C(RecompContext ctx)
        {
            // The same entry address is passed to NoteBlock and HandleEvents below.
            Recomp.NoteEntry(34321996u);
            // This is the caller's return address with bit 0 cleared. The exit compares the popped
            // return address against it to tell a plain return from any other jump.
            uint eis = ctx.R14 & 4294967294u;
            // Each TakePendingResume value is a call-site address also given to PushActiveCall and
            // TryResumeAt below. Each goto lands just after that call, so resuming skips the work
            // done before it. With no resume pending, the chain is skipped and execution starts at
            // the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34322008u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34322014u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34322024u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34322034u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34322042u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34322054u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34322076u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34322078u))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34322086u))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34322104u))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34322110u))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34322118u))
                {
                    goto L11;
                }
                if (Recomp.TakePendingResume(34322124u))
                {
                    goto L12;
                }
                if (Recomp.TakePendingResume(34322132u))
                {
                    goto L13;
                }
                if (Recomp.TakePendingResume(34322154u))
                {
                    goto L14;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34321984u, 6, true);
            Recomp.NoteBlock(ctx, 34321996u);
            // Pending scheduler events are handled once cycles reach NextEvent, before the frame
            // is built.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34321996u);
            }
            // Pushes R1–R5 and R14 as six words, lowest address first, and moves R13 down by 24.
            // Slots 0, 4 and 8 are later reused for outgoing stack arguments. On the normal path,
            // the values popped back into R1–R3 at exit are therefore the 32, 19 and 1 stored
            // before the last call, not the caller's.
            uint eiu = ctx.R13;
            uint eiv = eiu - 24u;
            Memory.Write32(eiv, ctx.R1);
            Memory.Write32(eiv + 4u, ctx.R2);
            Memory.Write32(eiv + 8u, ctx.R3);
            Memory.Write32(eiv + 12u, ctx.R4);
            Memory.Write32(eiv + 16u, ctx.R5);
            Memory.Write32(eiv + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(eiv, 6, true);
            ctx.R13 = eiu - 24u;
            // R5 keeps the incoming R0 pointer for the whole routine; later steps read its fields
            // at offsets 12 and 16.
            ctx.R5 = ctx.R0;
            ctx.R0 = 6u;
            // Adding zero is a flagged move: N and Z follow the value, while C and V always come
            // out false because adding zero can neither carry nor overflow. R4 keeps the incoming
            // R1 for the comparisons at L4.
            uint eiw = ctx.R1;
            uint eix = 0u;
            uint eiy = eiw + eix;
            ctx.N = (int)eiy < 0;
            ctx.Z = eiy == 0u;
            ctx.C = eiy < eiw;
            ctx.V = (int)((eiw ^ eiy) & (eix ^ eiy)) < 0;
            ctx.R4 = eiy;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924136u, true);
            // The link value is the call-site address plus one. Its low bit is what the exit code
            // copies into the Thumb flag.
            ctx.R14 = 34322009u;
            // PushActiveCall and PopActiveCall bracket the call with its site address. If the
            // callee leaves the runtime unwinding, TryResumeAt with the same address decides
            // whether execution goes on at L0 or the routine returns at once.
            Recomp.PushActiveCall(34322008u);
            Funcs.FUN_0205A428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322008u))
            {
                return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34321984u, 3, true);
            uint eiz = ctx.R5;
            uint eja = 0u;
            uint ejb = eiz + eja;
            ctx.N = (int)ejb < 0;
            ctx.Z = ejb == 0u;
            ctx.C = ejb < eiz;
            ctx.V = (int)((eiz ^ ejb) & (eja ^ ejb)) < 0;
            ctx.R0 = ejb;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408884u, true);
            ctx.R14 = 34322015u;
            Recomp.PushActiveCall(34322014u);
            // FUN_020D09B4 gets the object pointer in R0, and its R0 result is stored at offset 12
            // of that object at L1.
            Funcs.FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322014u))
            {
                return;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34321984u, 1, true) + CPUTiming.FetchCycles(34322016u, 4, true);
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34322156u);
            // R1 gets a constant from the literal pool, so the pool read is charged through
            // ReadWordCycles.
            ctx.R1 = 34559716u;
            uint ejc = ctx.R5;
            uint ejd = 0u;
            uint eje = ejc + ejd;
            ctx.N = (int)eje < 0;
            ctx.Z = eje == 0u;
            ctx.C = eje < ejc;
            ctx.V = (int)((ejc ^ eje) & (ejd ^ eje)) < 0;
            ctx.R0 = eje;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408240u, true);
            ctx.R14 = 34322025u;
            Recomp.PushActiveCall(34322024u);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322024u))
            {
                return;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322016u, 5, true);
            // The word at +12, stored at L1, is dereferenced for a halfword that goes in R1. The
            // word at +16 goes in R0.
            ctx.R1 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34408064u, true);
            ctx.R14 = 34322035u;
            Recomp.PushActiveCall(34322034u);
            Funcs.FUN_020D0680(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322034u))
            {
                return;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322016u, 4, true);
            // Loads the object at +16, then the function address at offset 8 of the table its
            // first word points to. The target is known only at run time, so the call goes through
            // LookupFunc, and the address's low bit selects Thumb timing.
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 8u);
            uint ejf = ctx.R1;
            ctx.R14 = 34322043u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ejf, (ejf & 1u) != 0u);
            ctx.R14 = 34322043u;
            Recomp.LookupFunc(ejf)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322042u))
            {
                return;
            }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322016u, 2, true);
            // Chooses by the entry R1 kept in R4: 14, 25 and 26 reach L5, and any other value
            // jumps to L7. Example: R4 = 25 fails the first test (25 - 14 = 11), passes the second
            // (25 - 25 = 0) and falls through to L5. R4 = 27 fails all three tests and takes L7.
            uint ejg = ctx.R4 - 14u;
            ctx.Z = ejg == 0u;
            uint ejh;
            uint eji;
            uint ejj;
            uint ejk;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34322054u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34322016u, 1, true) + CPUTiming.FetchCycles(34322048u, 1, true);
                ejh = ctx.R4 - 25u;
                ctx.Z = ejh == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34322054u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34322048u, 2, true);
                    eji = ctx.R4;
                    ejj = 26u;
                    ejk = eji - ejj;
                    ctx.N = (int)ejk < 0;
                    ctx.Z = ejk == 0u;
                    // Only Z decides the branch here; the other flags are set as a full compare
                    // would leave them.
                    ctx.C = eji >= ejj;
                    ctx.V = (int)((eji ^ ejj) & (eji ^ ejk)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34322078u, true);
                        goto L7;
                    }
                }
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322048u, 11, true);
            // Stack arguments 160 and 0 go into the two lowest frame slots. In registers, R1 = 0,
            // R2 = 32 and R3 = 32 + 224 = 256, and R0 is the word at offset 72 of the structure at
            // the pool constant.
            ctx.R0 = 160u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = 0u;
            ctx.R3 = 32u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34322160u);
            ctx.R0 = 34741492u;
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            ctx.R2 = 32u;
            uint ejl = ctx.R3;
            uint ejm = 224u;
            uint ejn = ejl + ejm;
            ctx.N = (int)ejn < 0;
            ctx.Z = ejn == 0u;
            ctx.C = ejn < ejl;
            ctx.V = (int)((ejl ^ ejn) & (ejm ^ ejn)) < 0;
            ctx.R3 = ejn;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890844u, true);
            ctx.R14 = 34322077u;
            Recomp.PushActiveCall(34322076u);
            Funcs.FUN_0205221C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322076u))
            {
                return;
            }
            // L6 rejoins the shared tail at L8, skipping the L7 call.
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322048u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34322086u, true);
            goto L8;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322048u, 1, true) + CPUTiming.FetchCycles(34322080u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34322160u);
            ctx.R0 = 34741492u;
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 34322087u;
            Recomp.PushActiveCall(34322086u);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322086u))
            {
                return;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322080u, 5, true);
            // If the halfword at offset 64 of the record stored at +12 is zero, the two
            // FUN_020D0918 calls, the FUN_020CFDA4 call and the table call at L11 are skipped, and
            // execution goes straight to L12.
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = ctx.R0 + 64u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint ejo = ctx.R0;
            ctx.Z = ejo == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34322124u, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322080u, 4, true);
            // Only C, V and R0 come from the add here. N and Z are then set from the constant 30
            // loaded into R1, which is nonzero and positive, so both end up false.
            uint ejp = ctx.R5;
            uint ejq = 0u;
            uint ejr = ejp + ejq;
            ctx.C = ejr < ejp;
            ctx.V = (int)((ejp ^ ejr) & (ejq ^ ejr)) < 0;
            ctx.R0 = ejr;
            uint ejs = 30u;
            ctx.N = (int)ejs < 0;
            ctx.Z = ejs == 0u;
            ctx.R1 = ejs;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34322105u;
            Recomp.PushActiveCall(34322104u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322104u))
            {
                return;
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322080u, 3, true);
            // R0 is left as FUN_020D0918 returned it, so FUN_020CFDA4 gets that result with R1 =
            // 1.
            uint ejt = 1u;
            ctx.N = (int)ejt < 0;
            ctx.Z = ejt == 0u;
            ctx.R1 = ejt;
            Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34322111u;
            Recomp.PushActiveCall(34322110u);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322110u))
            {
                return;
            }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322080u, 1, true) + CPUTiming.FetchCycles(34322112u, 3, true);
            uint eju = ctx.R5;
            uint ejv = 0u;
            uint ejw = eju + ejv;
            ctx.C = ejw < eju;
            ctx.V = (int)((eju ^ ejw) & (ejv ^ ejw)) < 0;
            ctx.R0 = ejw;
            uint ejx = 30u;
            ctx.N = (int)ejx < 0;
            ctx.Z = ejx == 0u;
            ctx.R1 = ejx;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34322119u;
            Recomp.PushActiveCall(34322118u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322118u))
            {
                return;
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322112u, 3, true);
            // R0 here is the result of the second FUN_020D0918 call. The function at offset 8 of
            // its table is called with that same R0.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 8u);
            uint ejy = ctx.R1;
            ctx.R14 = 34322125u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ejy, (ejy & 1u) != 0u);
            ctx.R14 = 34322125u;
            Recomp.LookupFunc(ejy)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322124u))
            {
                return;
            }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322112u, 4, true);
            // Calls the function at offset 12 of the table reached through the object's first
            // word, with the object itself in R0. This call runs whether or not L8 skipped ahead.
            uint ejz = ctx.R5;
            uint eka = 0u;
            uint ekb = ejz + eka;
            ctx.N = (int)ekb < 0;
            ctx.Z = ekb == 0u;
            ctx.C = ekb < ejz;
            ctx.V = (int)((ejz ^ ekb) & (eka ^ ekb)) < 0;
            ctx.R0 = ekb;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            uint ekc = ctx.R1;
            ctx.R14 = 34322133u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ekc, (ekc & 1u) != 0u);
            ctx.R14 = 34322133u;
            Recomp.LookupFunc(ekc)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322132u))
            {
                return;
            }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322112u, 6, true) + CPUTiming.FetchCycles(34322144u, 5, true);
            // Three stack arguments go to offsets 0, 4 and 8: 32, 19 and 1. The register arguments
            // are R0 = 1, R1 = 1, R2 = 0 and R3 = 5.
            ctx.R0 = 32u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 19u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 1u;
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            uint ekd = 5u;
            ctx.N = (int)ekd < 0;
            ctx.Z = ekd == 0u;
            ctx.R3 = ekd;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34300844u, true);
            ctx.R14 = 34322155u;
            Recomp.PushActiveCall(34322154u);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322154u))
            {
                return;
            }
            L14:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34322144u, 1, true);
            // Pops the six words pushed at entry and raises R13 by 24. The last word is the return
            // address, kept in ekg rather than in a register.
            uint eke = ctx.R13;
            uint ekf = eke;
            ctx.R1 = Memory.Read32(ekf);
            ctx.R2 = Memory.Read32(ekf + 4u);
            ctx.R3 = Memory.Read32(ekf + 8u);
            ctx.R4 = Memory.Read32(ekf + 12u);
            ctx.R5 = Memory.Read32(ekf + 16u);
            uint ekg = Memory.Read32(ekf + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ekf, 6, false);
            ctx.R13 = eke + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ekg, (ekg & 1u) != 0u);
            // A return address other than the entry R14 is handled as a jump. A listed label
            // inside this routine continues there, with the labels checked in two groups split at
            // 34322078.
            if ((ekg & 4294967294u) != eis)
            {
                uint ekh;
                uint eki = ekg & 4294967294u;
                if (eki <= 34322078u)
                {
                    switch (eki)
                    {
                        case 34322042:
                            goto L4;
                        case 34322054:
                            goto L5;
                        case 34322078:
                            goto L7;
                    }
                }
                else
                {
                    switch (eki)
                    {
                        case 34322086:
                            goto L8;
                        case 34322124:
                            goto L12;
                        case 34322132:
                            goto L13;
                    }
                }
                // Unsigned subtraction wraps for addresses below 34321998, so this one test covers
                // 34321998 through 34322163. For example, 34321990 - 34321998 wraps to 4294967288,
                // which is not below 166. An unlisted address inside the span throws. An address
                // outside it goes to IndirectJump, then to TailJump with the saved R14 and the
                // entry return address.
                if ((ekg & 4294967294u) - 34321998u < 166u)
                {
                    throw Recomp.JumpError("FUN_020BB64C", 34322154u, ekg);
                }
                // R14 is captured before IndirectJump runs, so TailJump gets the value from before
                // the jump.
                ekh = ctx.R14;
                Recomp.IndirectJump(ctx, ekg);
                Recomp.TailJump(ctx, ekh, eis);
            }
            // 4294967263 is 0xFFFFFFDF. Bit 5, the Thumb flag, is cleared and then set from the
            // return address's low bit.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ekg & 1u) << 5, 255);
        }

        public static void FUN_020BB6F4(RecompContext ctx)
        {
            Recomp.NoteEntry(34322164u);
            // This is the caller's return address with bit 0 cleared, compared at exit as in
            // FUN_020BB64C.
            uint eke = ctx.R14 & 4294967294u;
            // Uses the same resume scheme with three call sites, each resuming at the label after
            // it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34322170u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34322178u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34322184u))
                {
                    goto L2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34322144u, 3, true);
            Recomp.NoteBlock(ctx, 34322164u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34322164u);
            }
            // Pushes R4 and R14 as two words and moves R13 down by 8, so R4 can be used below and
            // restored at exit.
            uint ekg = ctx.R13;
            uint ekh = ekg - 8u;
            Memory.Write32(ekh, ctx.R4);
            Memory.Write32(ekh + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ekh, 2, true);
            ctx.R13 = ekg - 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408636u, true);
            ctx.R14 = 34322171u;
            Recomp.PushActiveCall(34322170u);
            Funcs.FUN_020D08BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322170u))
            {
                return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322144u, 3, true) + CPUTiming.FetchCycles(34322176u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34322188u);
            // R4 holds a pool constant, and the flagged move passes it to FUN_020261C4 in R0.
            ctx.R4 = 35216216u;
            uint eki = ctx.R4;
            uint ekj = 0u;
            uint ekk = eki + ekj;
            ctx.N = (int)ekk < 0;
            ctx.Z = ekk == 0u;
            ctx.C = ekk < eki;
            ctx.V = (int)((eki ^ ekk) & (ekj ^ ekk)) < 0;
            ctx.R0 = ekk;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710532u, true);
            ctx.R14 = 34322179u;
            Recomp.PushActiveCall(34322178u);
            Funcs.FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322178u))
            {
                return;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34322176u, 3, true);
            // The second call again takes R4 in R0, so both calls get the same pointer without a
            // second pool read.
            uint ekl = ctx.R4;
            uint ekm = 0u;
            uint ekn = ekl + ekm;
            ctx.N = (int)ekn < 0;
            ctx.Z = ekn == 0u;
            ctx.C = ekn < ekl;
            ctx.V = (int)((ekl ^ ekn) & (ekm ^ ekn)) < 0;
            ctx.R0 = ekn;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710504u, true);
            ctx.R14 = 34322185u;
            Recomp.PushActiveCall(34322184u);
            Funcs.FUN_020261A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34322184u))
            {
                return;
            }
            L2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34322176u, 1, true);
            // Pops R4 and the return address and restores R13 by adding 8.
            uint ekq = ctx.R13;
            uint ekr = ekq;
            ctx.R4 = Memory.Read32(ekr);
            uint eko = Memory.Read32(ekr + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ekr, 2, false);
            ctx.R13 = ekq + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(eko, (eko & 1u) != 0u);
            if ((eko & 4294967294u) != eke)
            {
                // This test covers 34322166 through 34322191. The routine has no internal labels
                // to continue at, so any address in that span throws, and any other mismatched
                // address is handed to IndirectJump and TailJump.
                if ((eko & 4294967294u) - 34322166u < 26u)
                {
                    throw Recomp.JumpError("FUN_020BB6F4", 34322184u, eko);
                }
                uint ekp = ctx.R14;
                Recomp.IndirectJump(ctx, eko);
                Recomp.TailJump(ctx, ekp, eke);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (eko & 1u) << 5, 255);
        }
    }
}
