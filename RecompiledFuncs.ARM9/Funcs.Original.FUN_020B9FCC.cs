/*
 * Runs emulated ARM code on ctx with R0 as an object whose word at +12 points to a block of
 * halfword fields and whose word at +24 points to a counted list of entry pointers. When either of
 * the block's fields at +24 and +0 differs from its stored word at +16 or +20, it first makes a
 * list pass and several calls, then copies those fields. It next feeds block fields through
 * FUN_020D0918 and FUN_020D0924, makes a second list pass with per-entry settings, and a third
 * calling a function reached through each entry's first word. Calls may be left by an unwind and
 * resumed later.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its inputs from the emulated registers in ctx: R0 is the object pointer and
            /// R14 the caller's return address. R3 through R7 and R13 are restored from the
            /// emulated stack before the normal return at L73. R0, R1, R2 and R12 keep whatever the
            /// last steps put in them. At a call site that sees an unwind it cannot resume at, the
            /// method returns at once and skips that restore.
            /// </summary>
            public static void FUN_020B9FCC(RecompContext ctx)
            {
                // Recorded before the resume chain, so an entry that turns out to be a resumption
                // is noted the same way as a fresh call.
                Recomp.NoteEntry(34316236u);
                // The caller's return address with bit 0, the Thumb bit, cleared. The epilogue
                // compares the popped return address with this value. A match is a plain return to
                // the caller at L73; anything else is a jump to some other place.
                uint @as = ctx.R14 & 4294967294u;
                // On re-entry after an unwind, each TakePendingResume key below is the address of
                // the label it jumps to. Those labels sit right after a call or at a branch
                // target. The checks run in ascending address order and the first key taken
                // decides. The prologue is skipped, so the emulated frame and registers from the
                // interrupted run are used as they are. If no key is taken, control falls through
                // to the normal start and builds a fresh frame.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34316262u))
                    {
                        goto L0;
                    }
                    else if (Recomp.TakePendingResume(34316274u))
                    {
                        goto L1;
                    }
                    else if (Recomp.TakePendingResume(34316308u))
                    {
                        goto L2;
                    }
                    else if (Recomp.TakePendingResume(34316316u))
                    {
                        goto L3;
                    }
                    else if (Recomp.TakePendingResume(34316318u))
                    {
                        goto L4;
                    }
                    else if (Recomp.TakePendingResume(34316338u))
                    {
                        goto L5;
                    }
                    else if (Recomp.TakePendingResume(34316340u))
                    {
                        goto L6;
                    }
                    else if (Recomp.TakePendingResume(34316358u))
                    {
                        goto L7;
                    }
                    else if (Recomp.TakePendingResume(34316360u))
                    {
                        goto L8;
                    }
                    else if (Recomp.TakePendingResume(34316368u))
                    {
                        goto L9;
                    }
                    else if (Recomp.TakePendingResume(34316376u))
                    {
                        goto L10;
                    }
                    else if (Recomp.TakePendingResume(34316382u))
                    {
                        goto L11;
                    }
                    else if (Recomp.TakePendingResume(34316388u))
                    {
                        goto L12;
                    }
                    else if (Recomp.TakePendingResume(34316404u))
                    {
                        goto L13;
                    }
                    else if (Recomp.TakePendingResume(34316416u))
                    {
                        goto L14;
                    }
                    else if (Recomp.TakePendingResume(34316434u))
                    {
                        goto L15;
                    }
                    else if (Recomp.TakePendingResume(34316442u))
                    {
                        goto L16;
                    }
                    else if (Recomp.TakePendingResume(34316450u))
                    {
                        goto L17;
                    }
                    else if (Recomp.TakePendingResume(34316452u))
                    {
                        goto L18;
                    }
                    else if (Recomp.TakePendingResume(34316456u))
                    {
                        goto L19;
                    }
                    else if (Recomp.TakePendingResume(34316474u))
                    {
                        goto L20;
                    }
                    else if (Recomp.TakePendingResume(34316478u))
                    {
                        goto L21;
                    }
                    else if (Recomp.TakePendingResume(34316486u))
                    {
                        goto L22;
                    }
                    else if (Recomp.TakePendingResume(34316488u))
                    {
                        goto L23;
                    }
                    else if (Recomp.TakePendingResume(34316492u))
                    {
                        goto L24;
                    }
                    else if (Recomp.TakePendingResume(34316500u))
                    {
                        goto L25;
                    }
                    else if (Recomp.TakePendingResume(34316510u))
                    {
                        goto L26;
                    }
                    else if (Recomp.TakePendingResume(34316514u))
                    {
                        goto L27;
                    }
                    else if (Recomp.TakePendingResume(34316522u))
                    {
                        goto L28;
                    }
                    else if (Recomp.TakePendingResume(34316542u))
                    {
                        goto L29;
                    }
                    else if (Recomp.TakePendingResume(34316544u))
                    {
                        goto L30;
                    }
                    else if (Recomp.TakePendingResume(34316548u))
                    {
                        goto L31;
                    }
                    else if (Recomp.TakePendingResume(34316562u))
                    {
                        goto L32;
                    }
                    else if (Recomp.TakePendingResume(34316570u))
                    {
                        goto L33;
                    }
                    else if (Recomp.TakePendingResume(34316572u))
                    {
                        goto L34;
                    }
                    else if (Recomp.TakePendingResume(34316584u))
                    {
                        goto L35;
                    }
                    else if (Recomp.TakePendingResume(34316606u))
                    {
                        goto L36;
                    }
                    else if (Recomp.TakePendingResume(34316612u))
                    {
                        goto L37;
                    }
                    else if (Recomp.TakePendingResume(34316630u))
                    {
                        goto L38;
                    }
                    else if (Recomp.TakePendingResume(34316650u))
                    {
                        goto L39;
                    }
                    else if (Recomp.TakePendingResume(34316656u))
                    {
                        goto L40;
                    }
                    else if (Recomp.TakePendingResume(34316658u))
                    {
                        goto L41;
                    }
                    else if (Recomp.TakePendingResume(34316662u))
                    {
                        goto L42;
                    }
                    else if (Recomp.TakePendingResume(34316672u))
                    {
                        goto L43;
                    }
                    else if (Recomp.TakePendingResume(34316720u))
                    {
                        goto L44;
                    }
                    else if (Recomp.TakePendingResume(34316724u))
                    {
                        goto L45;
                    }
                    else if (Recomp.TakePendingResume(34316726u))
                    {
                        goto L46;
                    }
                    else if (Recomp.TakePendingResume(34316732u))
                    {
                        goto L47;
                    }
                    else if (Recomp.TakePendingResume(34316758u))
                    {
                        goto L48;
                    }
                    else if (Recomp.TakePendingResume(34316772u))
                    {
                        goto L49;
                    }
                    else if (Recomp.TakePendingResume(34316774u))
                    {
                        goto L50;
                    }
                    else if (Recomp.TakePendingResume(34316782u))
                    {
                        goto L51;
                    }
                    else if (Recomp.TakePendingResume(34316820u))
                    {
                        goto L52;
                    }
                    else if (Recomp.TakePendingResume(34316844u))
                    {
                        goto L53;
                    }
                    else if (Recomp.TakePendingResume(34316854u))
                    {
                        goto L54;
                    }
                    else if (Recomp.TakePendingResume(34316858u))
                    {
                        goto L55;
                    }
                    else if (Recomp.TakePendingResume(34316860u))
                    {
                        goto L56;
                    }
                    else if (Recomp.TakePendingResume(34316868u))
                    {
                        goto L57;
                    }
                    else if (Recomp.TakePendingResume(34316882u))
                    {
                        goto L58;
                    }
                    else if (Recomp.TakePendingResume(34316888u))
                    {
                        goto L59;
                    }
                    else if (Recomp.TakePendingResume(34316912u))
                    {
                        goto L60;
                    }
                    else if (Recomp.TakePendingResume(34316920u))
                    {
                        goto L61;
                    }
                    else if (Recomp.TakePendingResume(34316922u))
                    {
                        goto L62;
                    }
                    else if (Recomp.TakePendingResume(34316932u))
                    {
                        goto L63;
                    }
                    else if (Recomp.TakePendingResume(34316940u))
                    {
                        goto L64;
                    }
                    else if (Recomp.TakePendingResume(34316944u))
                    {
                        goto L65;
                    }
                    else if (Recomp.TakePendingResume(34316948u))
                    {
                        goto L66;
                    }
                    else if (Recomp.TakePendingResume(34316950u))
                    {
                        goto L67;
                    }
                    else if (Recomp.TakePendingResume(34316960u))
                    {
                        goto L68;
                    }
                    else if (Recomp.TakePendingResume(34316966u))
                    {
                        goto L69;
                    }
                    else if (Recomp.TakePendingResume(34316970u))
                    {
                        goto L70;
                    }
                    else if (Recomp.TakePendingResume(34316982u))
                    {
                        goto L71;
                    }
                    else if (Recomp.TakePendingResume(34316984u))
                    {
                        goto L72;
                    }
                }
                // Charges fetch time for the opening instructions, tells the runtime a block
                // begins, and runs scheduled events once the cycle count has reached the next
                // event. The same charge, note and check sequence opens the loop heads L1, L27,
                // L34, L43, L44, L58 and L70, so events also get their turn inside the long loops.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316224u, 8, true);
                Recomp.NoteBlock(ctx, 34316236u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316236u);
                }
                uint @by = ctx.R13;
                // Pushes R3, R4, R5, R6, R7 and R14 as six words, lowest register at the lowest
                // address. With an entry SP of S, R3 goes to S-24 and the return address to S-4.
                // The epilogue reads them back from the same offsets in the same order, so the two
                // must change together.
                uint @do = @by - 24u;
                Memory.Write32(@do, ctx.R3);
                Memory.Write32(@do + 4u, ctx.R4);
                Memory.Write32(@do + 8u, ctx.R5);
                Memory.Write32(@do + 12u, ctx.R6);
                Memory.Write32(@do + 16u, ctx.R7);
                Memory.Write32(@do + 20u, ctx.R14);
                // Takes SequentialSaving for the six stores back off the cycle count. The epilogue
                // makes the same adjustment for its six reads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(@do, 6, true);
                ctx.R13 = @by - 24u;
                // Reserves 16 more bytes below the saved registers. With an entry SP of S, that
                // area runs from S-40 to S-25. L35 and L36 pass its start, R13, as a buffer
                // argument. The epilogue adds the 16 back before it reads the saved words.
                ctx.R13 -= 16;
                // R4 holds the object pointer for the rest of the method. R0 is overwritten by
                // almost every call, so each later use of the object goes through R4.
                ctx.R4 = ctx.R0;
                // R2 is the block pointer from +12 and R1 the stored word at +16. R1 is compared
                // with the block's unsigned halfword at +24.
                ctx.R2 = Loads.Word(ctx.R4 + 12);
                ctx.R1 = Loads.Word(ctx.R4 + 16);
                ctx.R0 = Loads.Halfword(ctx.R2 + 24);
                uint @if = ctx.R1 - ctx.R0;
                // Only Z is set, because only equality is tested. Any difference sends control to
                // L0 to run the first list pass; equality goes on to the second pair.
                ctx.Z = @if == 0;
                uint @in;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316262u, true);
                    goto L0;
                }
                // The fall-through charges fetch time for the instructions on either side of the
                // second compare, using two base addresses.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316224u, 2, true) + CPUTiming.FetchCycles(34316256u, 3, true);
                ctx.R0 = 0u;
                // Compares the block's signed halfword at +0 with the stored word at +20. When
                // both pairs match, control jumps to L14. That skips the first list pass, the
                // calls at L9 to L12 and the store at L13. Example: block +24 = 2 with +16 = 2,
                // and block +0 = 7 with +20 = 7, goes to L14.
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                @in = ctx.R1 - ctx.R0;
                ctx.Z = @in == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316416u, true);
                    goto L14;
                }
            L0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316256u, 3, true);
                // A zero list pointer at +24 skips the first pass and goes straight to L9. The
                // count, the list's first word, is read only once the pointer is non-zero.
                ctx.R0 = Loads.Word(ctx.R4 + 24);
                uint @is = ctx.R0;
                ctx.Z = @is == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316368u, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316256u, 3, true);
                // R5 is the entry index, starting at 0. R7 is the constant 4, the offset of each
                // entry's signed halfword value. The jump to L8 tests the index before the first
                // pass, so a count of 0 runs no pass.
                ctx.R5 = 0u;
                ctx.R7 = 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34316360u, true);
                goto L8;
            L1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316256u, 6, true);
                Recomp.NoteBlock(ctx, 34316274u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316274u);
                }
                // Entry i's pointer sits at list + 4 + i*4, after the count word at list + 0; for
                // i = 2 that is list + 12. R1 still holds the list pointer loaded by the test at
                // L8. The entry stays in R6 and its signed halfword at +4 in R2 for the checks
                // that follow.
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R6 = Loads.Word(ctx.R0 + 4);
                ctx.R2 = Loads.SignedHalfword(ctx.R6 + ctx.R7);
                uint on = ctx.R2;
                uint @or = 0u;
                uint @add = on - @or;
                ctx.N = (@add & 2147483648u) != 0;
                ctx.V = ((on ^ @or) & (on ^ @add) & 2147483648u) != 0;
                // These two compares split the value into 0 to 17, handled here and at L4, and
                // everything else, handled at L6. Each uses N != V, the signed less-than test
                // after a subtraction. A value with bit 31 set therefore counts as below zero, not
                // as a large number.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316340u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316256u, 1, true) + CPUTiming.FetchCycles(34316288u, 1, true);
                uint @and = ctx.R2;
                uint eik = 18u;
                uint eil = @and - eik;
                ctx.N = (eil & 2147483648u) != 0;
                ctx.V = ((@and ^ eik) & (@and ^ eil) & 2147483648u) != 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316340u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316288u, 3, true);
                // This test reads the stored word at +16, not the block's halfword. Only when that
                // word is 2 and the value is 0 to 8 does the entry get the two calls below. Values
                // 9 to 17, or any other stored word, go to L4.
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                uint eim = ctx.R0 - 2u;
                ctx.Z = eim == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316318u, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316288u, 2, true);
                uint ein = ctx.R2;
                uint eio = 9u;
                uint eip = ein - eio;
                ctx.N = (eip & 2147483648u) != 0;
                ctx.V = ((ein ^ eio) & (ein ^ eip) & 2147483648u) != 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316318u, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316288u, 4, true);
                // Adding zero copies the entry into R0 with carry and overflow clear. R1 gets 0
                // with N clear and Z set, so FUN_020CFDA4 is called with the entry and 0.
                uint eiq = ctx.R6;
                uint eir = 0u;
                uint eis = eiq + eir;
                ctx.C = eis < eiq;
                ctx.V = ((eiq ^ eis) & (eir ^ eis) & 2147483648u) != 0;
                ctx.R0 = eis;
                uint eit = 0u;
                ctx.N = (eit & 2147483648u) != 0;
                ctx.Z = eit == 0;
                ctx.R1 = eit;
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
                // R14 is set to the return site plus one, with its Thumb bit set, before the call,
                // and PushActiveCall and PopActiveCall bracket the call with the site address.
                // Afterward, if an unwind is in progress and TryResumeAt refuses this site, the
                // method returns at once, leaving its frame on the emulated stack. A later entry
                // whose pending resume is this site comes back in at L2 through the chain at the
                // top. Each direct call below follows this same protocol.
                ctx.R14 = 34316309u;
                Recomp.PushActiveCall(34316308u);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316308u))
                {
                    return;
                }
            L2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316288u, 4, true);
                // Calls through the entry itself, with R0 = entry. The entry's first word is read
                // as a table pointer, and the word at table + 8 is the target. LookupFunc turns
                // that target address into something invoked with ctx. JumpCycles is told from bit
                // 0 of the target whether it is Thumb code. No PushActiveCall brackets this call,
                // but the resume check after it still uses the return site.
                uint eiu = ctx.R6;
                uint eiv = 0u;
                uint eiw = eiu + eiv;
                ctx.N = (eiw & 2147483648u) != 0;
                ctx.Z = eiw == 0;
                ctx.C = eiw < eiu;
                ctx.V = ((eiu ^ eiw) & (eiv ^ eiw) & 2147483648u) != 0;
                ctx.R0 = eiw;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                uint eix = ctx.R1;
                ctx.R14 = 34316317u;
                Scheduler.Cycles += CPUTiming.JumpCycles(eix, (eix & 1u) != 0u);
                ctx.R14 = 34316317u;
                Recomp.LookupFunc(eix)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316316u))
                {
                    return;
                }
            L3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316288u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34316358u, true);
                goto L7;
            L4:;
                // Handles values 0 to 17 not taken by the branch above. The unsigned halfword at
                // block + 48 + value*2 is read; for value 3 that is block + 54. A non-zero
                // halfword skips the entry. A zero halfword leads to FUN_020D051C with the entry
                // and 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316288u, 1, true) + CPUTiming.FetchCycles(34316320u, 5, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = ctx.R2 << 1;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 48);
                uint eiy = ctx.R0;
                ctx.Z = eiy == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316358u, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316320u, 4, true);
                uint eiz = ctx.R6;
                uint eja = 0u;
                uint ejb = eiz + eja;
                ctx.C = ejb < eiz;
                ctx.V = ((eiz ^ ejb) & (eja ^ ejb) & 2147483648u) != 0;
                ctx.R0 = ejb;
                uint ejc = 0u;
                ctx.N = (ejc & 2147483648u) != 0;
                ctx.Z = ejc == 0;
                ctx.R1 = ejc;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
                ctx.R14 = 34316339u;
                Recomp.PushActiveCall(34316338u);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316338u))
                {
                    return;
                }
            L5:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316320u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34316358u, true);
                goto L7;
            // Values 18 to 25 call FUN_020CFEEC with the entry, 0 and 0. Negative values fail the
            // first test and values of 26 or more fail the second, and both go to L7 with no call.
            // Example: value 30 gives 30 - 26 = 4 with N equal to V, so control goes to L7.
            L6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316320u, 2, true);
                uint ejd = ctx.R2;
                uint eje = 18u;
                uint ejf = ejd - eje;
                ctx.N = (ejf & 2147483648u) != 0;
                ctx.V = ((ejd ^ eje) & (ejd ^ ejf) & 2147483648u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316358u, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316320u, 2, true);
                uint ejg = ctx.R2;
                uint ejh = 26u;
                uint eji = ejg - ejh;
                ctx.N = (eji & 2147483648u) != 0;
                ctx.V = ((ejg ^ ejh) & (ejg ^ eji) & 2147483648u) != 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316358u, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316320u, 2, true) + CPUTiming.FetchCycles(34316352u, 3, true);
                uint ejj = ctx.R6;
                uint ejk = 0u;
                uint ejl = ejj + ejk;
                ctx.C = ejl < ejj;
                ctx.V = ((ejj ^ ejl) & (ejk ^ ejl) & 2147483648u) != 0;
                ctx.R0 = ejl;
                ctx.R1 = 0u;
                uint ejm = 0u;
                ctx.N = (ejm & 2147483648u) != 0;
                ctx.Z = ejm == 0;
                ctx.R2 = ejm;
                Scheduler.Cycles += CPUTiming.JumpCycles(34406124u, true);
                ctx.R14 = 34316359u;
                Recomp.PushActiveCall(34316358u);
                Funcs.FUN_020CFEEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316358u))
                {
                    return;
                }
            L7:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316352u, 1, true);
                // Advances the entry index after every entry, whether it was handled or skipped.
                ctx.R5 = ctx.R5 + 1u;
            L8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316352u, 4, true);
                // The list pointer and its count are read again on every test rather than kept in
                // registers. The compare is unsigned, and carry set means index >= count. The loop
                // stops when the index reaches the count; with a count of 3, indexes 0, 1 and 2
                // run.
                ctx.R1 = Loads.Word(ctx.R4 + 24);
                ctx.R0 = Loads.Word(ctx.R1);
                uint ejn = ctx.R5;
                uint ejo = ctx.R0;
                ctx.C = ejn >= ejo;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316274u, true);
                    goto L1;
                }
            L9:;
                // R5 is loaded with a constant address through a literal read, charged by
                // ReadWordCycles. That value goes into R0 for two calls in a row. The copy into R0
                // is made before each call because the first call's return value replaces R0,
                // while R5 is read again for the second.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316352u, 4, true) + CPUTiming.ReadWordCycles(34316996u);
                ctx.R5 = 35216216u;
                uint ejp = ctx.R5;
                uint ejq = 0u;
                uint ejr = ejp + ejq;
                ctx.N = (ejr & 2147483648u) != 0;
                ctx.Z = ejr == 0;
                ctx.C = ejr < ejp;
                ctx.V = ((ejp ^ ejr) & (ejq ^ ejr) & 2147483648u) != 0;
                ctx.R0 = ejr;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710532u, true);
                ctx.R14 = 34316377u;
                Recomp.PushActiveCall(34316376u);
                Funcs.FUN_020261C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316376u))
                {
                    return;
                }
            L10:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316352u, 3, true);
                uint ejs = ctx.R5;
                uint ejt = 0u;
                uint eju = ejs + ejt;
                ctx.N = (eju & 2147483648u) != 0;
                ctx.Z = eju == 0;
                ctx.C = eju < ejs;
                ctx.V = ((ejs ^ eju) & (ejt ^ eju) & 2147483648u) != 0;
                ctx.R0 = eju;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710504u, true);
                ctx.R14 = 34316383u;
                Recomp.PushActiveCall(34316382u);
                Funcs.FUN_020261A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316382u))
                {
                    return;
                }
            L11:;
                // Calls FUN_020BA2CC with the object pointer as R0.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316352u, 1, true) + CPUTiming.FetchCycles(34316384u, 2, true);
                uint ejv = ctx.R4;
                uint ejw = 0u;
                uint ejx = ejv + ejw;
                ctx.N = (ejx & 2147483648u) != 0;
                ctx.Z = ejx == 0;
                ctx.C = ejx < ejv;
                ctx.V = ((ejv ^ ejx) & (ejw ^ ejx) & 2147483648u) != 0;
                ctx.R0 = ejx;
                Scheduler.Cycles += CPUTiming.JumpCycles(34317004u, true);
                ctx.R14 = 34316389u;
                Recomp.PushActiveCall(34316388u);
                Funcs.FUN_020BA2CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316388u))
                {
                    return;
                }
            L12:;
                // Compares the stored word at +16 with the block's halfword at +24 again, after
                // the calls above. Only when they still differ is FUN_020BA51C called with the
                // object pointer. When they are equal, L13 is reached with no call.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316384u, 5, true);
                ctx.R0 = Loads.Word(ctx.R4 + 12);
                ctx.R1 = Loads.Halfword(ctx.R0 + 24);
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                uint ejy = ctx.R0 - ctx.R1;
                ctx.Z = ejy == 0;
                uint ejz;
                uint eka;
                uint ekb;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316404u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34316384u, 3, true);
                    ejz = ctx.R4;
                    eka = 0u;
                    ekb = ejz + eka;
                    ctx.N = (ekb & 2147483648u) != 0;
                    ctx.Z = ekb == 0;
                    ctx.C = ekb < ejz;
                    ctx.V = ((ejz ^ ekb) & (eka ^ ekb) & 2147483648u) != 0;
                    ctx.R0 = ekb;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34317596u, true);
                    ctx.R14 = 34316405u;
                    Recomp.PushActiveCall(34316404u);
                    Funcs.FUN_020BA51C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316404u))
                    {
                        return;
                    }
                }
            L13:;
                // Copies the block's unsigned halfword at +24 to +16 and its signed halfword at +0
                // to +20. These are the two words compared at the start, so a later entry with an
                // unchanged block goes straight to L14.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316384u, 6, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = Loads.Halfword(ctx.R1 + 24);
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                ctx.R0 = 0u;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                Memory.Write32(ctx.R4 + 20, ctx.R0);
            L14:;
                // Every path reaches this point. The block's signed halfword v at +0 decides the
                // argument. For v >= 0, FUN_020D0918 is called with the object and 2, then
                // FUN_020CFDA4 gets v - 1. For v < 0 the same first call is made and FUN_020CFDA4
                // gets 14. Examples: v = 5 passes 4, v = 0 passes -1, v = -3 passes 14.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316416u, 5, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = 0u;
                ctx.R5 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                uint ekc = ctx.R5;
                uint ekd = 0u;
                uint eke = ekc - ekd;
                ctx.N = (eke & 2147483648u) != 0;
                ctx.V = ((ekc ^ ekd) & (ekc ^ eke) & 2147483648u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316442u, true);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316416u, 4, true);
                uint ekf = ctx.R4;
                uint ekg = 0u;
                uint ekh = ekf + ekg;
                ctx.C = ekh < ekf;
                ctx.V = ((ekf ^ ekh) & (ekg ^ ekh) & 2147483648u) != 0;
                ctx.R0 = ekh;
                uint eki = 2u;
                ctx.N = (eki & 2147483648u) != 0;
                ctx.Z = eki == 0;
                ctx.R1 = eki;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34316435u;
                Recomp.PushActiveCall(34316434u);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316434u))
                {
                    return;
                }
            L15:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316416u, 4, true);
                uint ekj = ctx.R5;
                uint ekk = 1u;
                uint ekl = ekj - ekk;
                ctx.V = ((ekj ^ ekk) & (ekj ^ ekl) & 2147483648u) != 0;
                ctx.R1 = ekl;
                ctx.R1 = ctx.R1 << 16;
                // Shifting left by 16 and then arithmetic right by 16 sign-extends the low 16
                // bits. A value of 4 stays 4, and all ones stays all ones. C is taken from bit 15
                // of the shifted value, which the left shift has cleared, so C ends false. N and Z
                // come from the result.
                uint ekm = (uint)((int)ctx.R1 >> 16);
                ctx.N = (ekm & 2147483648u) != 0;
                ctx.Z = ekm == 0;
                ctx.C = (ctx.R1 & 32768u) != 0;
                ctx.R1 = ekm;
                Scheduler.Cycles += CPUTiming.JumpCycles(34316452u, true);
                goto L18;
            L16:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316416u, 3, true) + CPUTiming.FetchCycles(34316448u, 1, true);
                uint ekn = ctx.R4;
                uint eko = 0u;
                uint ekp = ekn + eko;
                ctx.C = ekp < ekn;
                ctx.V = ((ekn ^ ekp) & (eko ^ ekp) & 2147483648u) != 0;
                ctx.R0 = ekp;
                uint ekq = 2u;
                ctx.N = (ekq & 2147483648u) != 0;
                ctx.Z = ekq == 0;
                ctx.R1 = ekq;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34316451u;
                Recomp.PushActiveCall(34316450u);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316450u))
                {
                    return;
                }
            L17:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316448u, 1, true);
                uint ekr = 14u;
                ctx.N = (ekr & 2147483648u) != 0;
                ctx.Z = ekr == 0;
                ctx.R1 = ekr;
            L18:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316448u, 2, true);
                // R0 is not reset before this call, so FUN_020CFDA4 receives the value
                // FUN_020D0918 returned as its first argument and the chosen number in R1. The
                // same pairing, a selector call followed by a call on its result, repeats below
                // for selectors 1, 3, and 4 to 12.
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34316457u;
                Recomp.PushActiveCall(34316456u);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316456u))
                {
                    return;
                }
            L19:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316448u, 5, true);
                // Selector 1 uses the block's signed halfword at +2. A value of 0 or more is
                // passed unchanged, and a negative value is replaced by 4; for example, 7 passes 7
                // and -2 passes 4. FUN_020D0918 is called with the object and 1 on both paths.
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = 2u;
                ctx.R5 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                uint eks = ctx.R5;
                uint ekt = 0u;
                uint eku = eks - ekt;
                ctx.N = (eku & 2147483648u) != 0;
                ctx.V = ((eks ^ ekt) & (eks ^ eku) & 2147483648u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316478u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316448u, 4, true);
                uint ekv = ctx.R4;
                uint ekw = 0u;
                uint ekx = ekv + ekw;
                ctx.C = ekx < ekv;
                ctx.V = ((ekv ^ ekx) & (ekw ^ ekx) & 2147483648u) != 0;
                ctx.R0 = ekx;
                uint eky = 1u;
                ctx.N = (eky & 2147483648u) != 0;
                ctx.Z = eky == 0;
                ctx.R1 = eky;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34316475u;
                Recomp.PushActiveCall(34316474u);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316474u))
                {
                    return;
                }
            L20:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316448u, 2, true);
                uint ekz = ctx.R5;
                uint ela = 0u;
                uint elb = ekz + ela;
                ctx.N = (elb & 2147483648u) != 0;
                ctx.Z = elb == 0;
                ctx.C = elb < ekz;
                ctx.V = ((ekz ^ elb) & (ela ^ elb) & 2147483648u) != 0;
                ctx.R1 = elb;
                Scheduler.Cycles += CPUTiming.JumpCycles(34316488u, true);
                goto L23;
            L21:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316448u, 1, true) + CPUTiming.FetchCycles(34316480u, 3, true);
                uint elc = ctx.R4;
                uint eld = 0u;
                uint ele = elc + eld;
                ctx.C = ele < elc;
                ctx.V = ((elc ^ ele) & (eld ^ ele) & 2147483648u) != 0;
                ctx.R0 = ele;
                uint elf = 1u;
                ctx.N = (elf & 2147483648u) != 0;
                ctx.Z = elf == 0;
                ctx.R1 = elf;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34316487u;
                Recomp.PushActiveCall(34316486u);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316486u))
                {
                    return;
                }
            L22:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316480u, 1, true);
                uint elg = 4u;
                ctx.N = (elg & 2147483648u) != 0;
                ctx.Z = elg == 0;
                ctx.R1 = elg;
            L23:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316480u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34316493u;
                Recomp.PushActiveCall(34316492u);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316492u))
                {
                    return;
                }
            L24:;
                // Selector 3 is followed by FUN_020CFDA4 with the block's signed halfword at +24,
                // passed without any range check.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316480u, 4, true);
                uint elh = ctx.R4;
                uint eli = 0u;
                uint elj = elh + eli;
                ctx.C = elj < elh;
                ctx.V = ((elh ^ elj) & (eli ^ elj) & 2147483648u) != 0;
                ctx.R0 = elj;
                uint elk = 3u;
                ctx.N = (elk & 2147483648u) != 0;
                ctx.Z = elk == 0;
                ctx.R1 = elk;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34316501u;
                Recomp.PushActiveCall(34316500u);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316500u))
                {
                    return;
                }
            L25:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316480u, 5, true);
                ctx.R2 = Loads.Word(ctx.R4 + 12);
                uint ell = 24u;
                ctx.N = (ell & 2147483648u) != 0;
                ctx.Z = ell == 0;
                ctx.R1 = ell;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34316511u;
                Recomp.PushActiveCall(34316510u);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316510u))
                {
                    return;
                }
            L26:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316480u, 1, true) + CPUTiming.FetchCycles(34316512u, 1, true);
                // R5 runs the selector from 4 to 12. R6 holds 0 for the whole loop and is the
                // value passed when a block halfword is zero.
                ctx.R5 = 4u;
                ctx.R6 = 0u;
            L27:;
                // Each pass calls FUN_020D0918 with the object and the selector in R5. It then
                // reads the unsigned halfword at block + 30 + (R5 - 4)*2, so selector 4 reads +30
                // and selector 12 reads +46.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316512u, 4, true);
                Recomp.NoteBlock(ctx, 34316514u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316514u);
                }
                ctx.R0 = ctx.R4;
                uint elm = ctx.R5;
                uint eln = 0u;
                uint elo = elm + eln;
                ctx.N = (elo & 2147483648u) != 0;
                ctx.Z = elo == 0;
                ctx.C = elo < elm;
                ctx.V = ((elm ^ elo) & (eln ^ elo) & 2147483648u) != 0;
                ctx.R1 = elo;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34316523u;
                Recomp.PushActiveCall(34316522u);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316522u))
                {
                    return;
                }
            L28:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316512u, 7, true);
                ctx.R1 = ctx.R5 - 4u;
                ctx.R2 = Loads.Word(ctx.R4 + 12);
                ctx.R1 = ctx.R1 << 1;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = Loads.Halfword(ctx.R1 + 30);
                uint elp = ctx.R1;
                uint elq = 0u;
                uint elr = elp - elq;
                ctx.Z = elr == 0;
                ctx.V = ((elp ^ elq) & (elp ^ elr) & 2147483648u) != 0;
                uint els;
                // A zero halfword passes R6, which is 0. A non-zero one is sign-extended from 16
                // bits before it is passed, so 0x8001 becomes negative and 5 stays 5. Both paths
                // call FUN_020CFDA4 with the selector call's result still in R0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316542u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34316512u, 3, true);
                    ctx.R1 = ctx.R1 << 16;
                    els = (uint)((int)ctx.R1 >> 16);
                    ctx.N = (els & 2147483648u) != 0;
                    ctx.Z = els == 0;
                    ctx.C = (ctx.R1 & 32768u) != 0;
                    ctx.R1 = els;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316544u, true);
                    goto L30;
                }
            L29:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316512u, 1, true);
                uint elt = ctx.R6;
                uint elu = 0u;
                uint elv = elt + elu;
                ctx.N = (elv & 2147483648u) != 0;
                ctx.Z = elv == 0;
                ctx.C = elv < elt;
                ctx.V = ((elt ^ elv) & (elu ^ elv) & 2147483648u) != 0;
                ctx.R1 = elv;
            L30:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316544u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34316549u;
                Recomp.PushActiveCall(34316548u);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316548u))
                {
                    return;
                }
            L31:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316544u, 3, true);
                ctx.R5 = ctx.R5 + 1u;
                uint elw = ctx.R5;
                uint elx = 12u;
                uint ely = elw - elx;
                ctx.N = (ely & 2147483648u) != 0;
                ctx.Z = ely == 0;
                ctx.V = ((elw ^ elx) & (elw ^ ely) & 2147483648u) != 0;
                // Z or N != V is a signed less-or-equal on R5 - 12. The loop repeats while R5 <=
                // 12, covering selectors 4 through 12 in nine passes.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316514u, true);
                    goto L27;
                }
                // After the loop, FUN_020D0924 is called with the object and 17. Its result and
                // block + 4 are then passed to FUN_020CFF2C.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316544u, 4, true);
                uint elz = ctx.R4;
                uint ema = 0u;
                uint emb = elz + ema;
                ctx.C = emb < elz;
                ctx.V = ((elz ^ emb) & (ema ^ emb) & 2147483648u) != 0;
                ctx.R0 = emb;
                uint emc = 17u;
                ctx.N = (emc & 2147483648u) != 0;
                ctx.Z = emc == 0;
                ctx.R1 = emc;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
                ctx.R14 = 34316563u;
                Recomp.PushActiveCall(34316562u);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316562u))
                {
                    return;
                }
            L32:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316544u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                uint emd = ctx.R1;
                uint eme = 4u;
                uint emf = emd + eme;
                ctx.N = (emf & 2147483648u) != 0;
                ctx.Z = emf == 0;
                ctx.C = emf < emd;
                ctx.V = ((emd ^ emf) & (eme ^ emf) & 2147483648u) != 0;
                ctx.R1 = emf;
                Scheduler.Cycles += CPUTiming.JumpCycles(34406188u, true);
                ctx.R14 = 34316571u;
                Recomp.PushActiveCall(34316570u);
                Funcs.FUN_020CFF2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316570u))
                {
                    return;
                }
            L33:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316544u, 1, true);
                // R6 now runs from 18 to 26 and is the argument to FUN_020D0924 on each pass.
                ctx.R6 = 18u;
            L34:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316544u, 2, true) + CPUTiming.FetchCycles(34316576u, 4, true);
                Recomp.NoteBlock(ctx, 34316572u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316572u);
                }
                // R5 becomes R6 - 18, the zero-based index into three parallel halfword runs in
                // the block. Example: R6 = 20 gives R5 = 2, which L35 doubles to a byte offset of
                // 4.
                ctx.R5 = ctx.R6;
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R6;
                uint emg = ctx.R5;
                uint emh = 18u;
                uint emi = emg - emh;
                ctx.N = (emi & 2147483648u) != 0;
                ctx.Z = emi == 0;
                ctx.C = emg >= emh;
                ctx.V = ((emg ^ emh) & (emg ^ emi) & 2147483648u) != 0;
                ctx.R5 = emi;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
                ctx.R14 = 34316585u;
                Recomp.PushActiveCall(34316584u);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316584u))
                {
                    return;
                }
            L35:;
                // R7 keeps FUN_020D0924's result for the calls that follow, because R0 is reused.
                // The unsigned halfword at block + 30 + offset decides the path. Zero goes to L40,
                // which calls FUN_020D0004 with the result and 0. Non-zero runs the calls below
                // and ends with FUN_020D0004 with the result and 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316576u, 7, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R5 = ctx.R5 << 1;
                ctx.R2 = ctx.R1 + ctx.R5;
                ctx.R1 = Loads.Halfword(ctx.R2 + 30);
                ctx.R7 = ctx.R0;
                uint emj = ctx.R1;
                uint emk = 0u;
                uint eml = emj - emk;
                ctx.N = (eml & 2147483648u) != 0;
                ctx.Z = eml == 0;
                ctx.C = emj >= emk;
                ctx.V = ((emj ^ emk) & (emj ^ eml) & 2147483648u) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316656u, true);
                    goto L40;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316576u, 4, true);
                // Passes the start of the 16-byte area reserved in the prologue as R0, and the
                // unsigned halfword at block + 48 + offset as R1, to FUN_02035AE4. FUN_020750A0 is
                // then called on the same area, and its return value becomes the third argument at
                // L37.
                ctx.R1 = Loads.Halfword(ctx.R2 + 48);
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 34316607u;
                Recomp.PushActiveCall(34316606u);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316606u))
                {
                    return;
                }
            L36:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316576u, 1, true) + CPUTiming.FetchCycles(34316608u, 2, true);
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34316613u;
                Recomp.PushActiveCall(34316612u);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316612u))
                {
                    return;
                }
            L37:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316608u, 9, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                // R3 holds FUN_020750A0's result while R1 and R0 are set up. FUN_020CFEEC is then
                // called with the saved result of FUN_020D0924, the signed halfword at block + 48
                // + offset, and that result. The +48 field is read twice: unsigned for
                // FUN_02035AE4 and signed here.
                ctx.R3 = ctx.R0;
                ctx.R2 = ctx.R1 + ctx.R5;
                ctx.R1 = 48u;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R0 = ctx.R7;
                uint emm = ctx.R3;
                uint emn = 0u;
                uint emo = emm + emn;
                ctx.N = (emo & 2147483648u) != 0;
                ctx.Z = emo == 0;
                ctx.C = emo < emm;
                ctx.V = ((emm ^ emo) & (emn ^ emo) & 2147483648u) != 0;
                ctx.R2 = emo;
                Scheduler.Cycles += CPUTiming.JumpCycles(34406124u, true);
                ctx.R14 = 34316631u;
                Recomp.PushActiveCall(34316630u);
                Funcs.FUN_020CFEEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316630u))
                {
                    return;
                }
            L38:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316608u, 5, true) + CPUTiming.FetchCycles(34316640u, 5, true);
                // Reads the unsigned halfword at block + 66 + offset and doubles it. The doubled
                // value is a byte offset into a halfword table at the constant base loaded through
                // a literal read. Example: a field of 5 gives R2 = 10 and reads the halfword at
                // 34652690. That table value and the saved result go to FUN_020CFFEC.
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R1 + ctx.R5;
                uint emp = ctx.R1;
                uint emq = 66u;
                uint emr = emp + emq;
                ctx.V = ((emp ^ emr) & (emq ^ emr) & 2147483648u) != 0;
                ctx.R1 = emr;
                ctx.R1 = Loads.Halfword(ctx.R1);
                uint ems = ctx.R1 << 1;
                ctx.N = (ems & 2147483648u) != 0;
                ctx.Z = ems == 0;
                // C takes bit 31 of the value before the shift, the bit a left shift by one moves
                // out. A loaded halfword has that bit clear, so C ends false.
                ctx.C = (ctx.R1 & 2147483648u) != 0;
                ctx.R2 = ems;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34317000u);
                ctx.R1 = 34652680u;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(34406380u, true);
                ctx.R14 = 34316651u;
                Recomp.PushActiveCall(34316650u);
                Funcs.FUN_020CFFEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316650u))
                {
                    return;
                }
            L39:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316640u, 3, true);
                uint emt = ctx.R7;
                uint emu = 0u;
                uint emv = emt + emu;
                ctx.C = emv < emt;
                ctx.V = ((emt ^ emv) & (emu ^ emv) & 2147483648u) != 0;
                ctx.R0 = emv;
                uint emw = 1u;
                ctx.N = (emw & 2147483648u) != 0;
                ctx.Z = emw == 0;
                ctx.R1 = emw;
                // R0 is set from R7 again and R1 = 1, the value passed to FUN_020D0004 when the
                // +30 halfword was non-zero.
                Scheduler.Cycles += CPUTiming.JumpCycles(34316658u, true);
                goto L41;
            L40:;
                // Reached when the +30 halfword is zero. Nothing has replaced R0 since L35, so it
                // still holds FUN_020D0924's result, and R1 is set to 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316640u, 1, true);
                uint emx = 0u;
                ctx.N = (emx & 2147483648u) != 0;
                ctx.Z = emx == 0;
                ctx.R1 = emx;
            L41:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316640u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34406404u, true);
                ctx.R14 = 34316663u;
                Recomp.PushActiveCall(34316662u);
                Funcs.FUN_020D0004(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316662u))
                {
                    return;
                }
            L42:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316640u, 3, true);
                // Signed less-or-equal on R6 - 26, so passes run for R6 = 18 through 26, nine in
                // all, covering offsets 0 to 16 in the block runs. Afterward R6 is reset to 0 and
                // reused as the index of the second list pass, whose first test is at L67.
                ctx.R6 = ctx.R6 + 1u;
                uint emy = ctx.R6;
                uint emz = 26u;
                uint ena = emy - emz;
                ctx.N = (ena & 2147483648u) != 0;
                ctx.Z = ena == 0;
                ctx.V = ((emy ^ emz) & (emy ^ ena) & 2147483648u) != 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316572u, true);
                    goto L34;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316640u, 2, true);
                ctx.R6 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34316950u, true);
                goto L67;
            L43:;
                // Second pass over the list. R3 = list + index*4, and the entry pointer at R3 + 4
                // is kept in R5. R3 must stay unchanged until L52, which reads the entry back
                // through it. The entry's signed halfword at +4 picks the branch: 0 to 8 continue
                // here, and anything else goes to L51.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316672u, 7, true);
                Recomp.NoteBlock(ctx, 34316672u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316672u);
                }
                ctx.R0 = ctx.R6 << 2;
                ctx.R3 = ctx.R1 + ctx.R0;
                ctx.R5 = Loads.Word(ctx.R3 + 4);
                ctx.R0 = 4u;
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                uint enb = ctx.R1;
                uint enc = 0u;
                uint end = enb - enc;
                ctx.N = (end & 2147483648u) != 0;
                ctx.V = ((enb ^ enc) & (enb ^ end) & 2147483648u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316782u, true);
                    goto L51;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316672u, 2, true);
                uint ene = ctx.R1;
                uint enf = 9u;
                uint eng = ene - enf;
                ctx.N = (eng & 2147483648u) != 0;
                ctx.V = ((ene ^ enf) & (ene ^ eng) & 2147483648u) != 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316782u, true);
                    goto L51;
                }
                // In this pass the mode is the block's own halfword at +24, not the stored word at
                // +16. Mode 2 goes on here; any other mode goes to L47.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316672u, 4, true);
                ctx.R0 = Loads.Word(ctx.R4 + 12);
                ctx.R2 = Loads.Halfword(ctx.R0 + 24);
                uint enh = ctx.R2 - 2u;
                ctx.Z = enh == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316732u, true);
                    goto L47;
                }
                // Mode 2, with v as the entry value: the unsigned halfword at block + 48 + v*2 is
                // checked. If it is non-zero, R1 becomes the signed halfword at block + 84 + v*2
                // plus 1, sign-extended from 16 bits; if it is zero, L46 sets R1 = 0. Example: +84
                // holding 3 gives 4, and 0x7FFF gives 0x8000, which sign-extends to -32768. Either
                // way FUN_020CFDA4 is called at L44 with the entry and R1.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316672u, 3, true) + CPUTiming.FetchCycles(34316704u, 2, true);
                ctx.R1 = ctx.R1 << 1;
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Halfword(ctx.R2 + 48);
                uint eni = ctx.R0;
                ctx.Z = eni == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316726u, true);
                    goto L46;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316704u, 6, true);
                ctx.R1 = 84u;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R0 = ctx.R5;
                uint enj = ctx.R1;
                uint enk = 1u;
                uint enl = enj + enk;
                ctx.V = ((enj ^ enl) & (enk ^ enl) & 2147483648u) != 0;
                ctx.R1 = enl;
                ctx.R1 = ctx.R1 << 16;
                uint enm = (uint)((int)ctx.R1 >> 16);
                ctx.N = (enm & 2147483648u) != 0;
                ctx.Z = enm == 0;
                ctx.C = (ctx.R1 & 32768u) != 0;
                ctx.R1 = enm;
            L44:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316704u, 2, true);
                Recomp.NoteBlock(ctx, 34316720u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316720u);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34316725u;
                Recomp.PushActiveCall(34316724u);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316724u))
                {
                    return;
                }
            L45:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316704u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34316948u, true);
                goto L66;
            L46:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316704u, 3, true);
                uint enn = ctx.R5;
                uint eno = 0u;
                uint enp = enn + eno;
                ctx.C = enp < enn;
                ctx.V = ((enn ^ enp) & (eno ^ enp) & 2147483648u) != 0;
                ctx.R0 = enp;
                uint enq = 0u;
                ctx.N = (enq & 2147483648u) != 0;
                ctx.Z = enq == 0;
                ctx.R1 = enq;
                Scheduler.Cycles += CPUTiming.JumpCycles(34316720u, true);
                goto L44;
            L47:;
                // Other modes. R7 = v*2 is kept for the reload at L48. When the +48 halfword is
                // non-zero and the +84 halfword is 0 or more, FUN_020D051C gets the entry and 1,
                // then FUN_020D04F4 gets the entry and the +84 value. Otherwise L50 runs
                // FUN_020D04F4 first and then FUN_020D051C with 0, by way of L54, L55 and L64.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316704u, 2, true) + CPUTiming.FetchCycles(34316736u, 3, true);
                ctx.R7 = ctx.R1 << 1;
                ctx.R1 = ctx.R0 + ctx.R7;
                ctx.R0 = Loads.Halfword(ctx.R1 + 48);
                uint enr = ctx.R0;
                ctx.Z = enr == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316774u, true);
                    goto L50;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316736u, 4, true);
                ctx.R0 = 84u;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                uint ens = ctx.R0;
                uint ent = 0u;
                uint enu = ens - ent;
                ctx.N = (enu & 2147483648u) != 0;
                ctx.V = ((ens ^ ent) & (ens ^ enu) & 2147483648u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316774u, true);
                    goto L50;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316736u, 4, true);
                uint env = ctx.R5;
                uint enw = 0u;
                uint enx = env + enw;
                ctx.C = enx < env;
                ctx.V = ((env ^ enx) & (enw ^ enx) & 2147483648u) != 0;
                ctx.R0 = enx;
                uint eny = 1u;
                ctx.N = (eny & 2147483648u) != 0;
                ctx.Z = eny == 0;
                ctx.R1 = eny;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
                ctx.R14 = 34316759u;
                Recomp.PushActiveCall(34316758u);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316758u))
                {
                    return;
                }
            L48:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316736u, 5, true) + CPUTiming.FetchCycles(34316768u, 2, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = ctx.R5;
                uint enz = ctx.R1;
                uint eoa = ctx.R7;
                uint eob = enz + eoa;
                ctx.C = eob < enz;
                ctx.V = ((enz ^ eob) & (eoa ^ eob) & 2147483648u) != 0;
                ctx.R2 = eob;
                uint eoc = 84u;
                ctx.N = (eoc & 2147483648u) != 0;
                ctx.Z = eoc == 0;
                ctx.R1 = eoc;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34316773u;
                Recomp.PushActiveCall(34316772u);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316772u))
                {
                    return;
                }
            L49:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316768u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34316948u, true);
                goto L66;
            L50:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316768u, 4, true);
                // R1 still holds block + v*2 from L47, so this reads the same +84 field checked
                // above. R0 becomes the entry.
                ctx.R2 = 84u;
                uint eod = ctx.R5;
                uint eoe = 0u;
                uint eof = eod + eoe;
                ctx.N = (eof & 2147483648u) != 0;
                ctx.Z = eof == 0;
                ctx.C = eof < eod;
                ctx.V = ((eod ^ eof) & (eoe ^ eof) & 2147483648u) != 0;
                ctx.R0 = eof;
                ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(34316854u, true);
                goto L54;
            L51:;
                // Values 0 to 8 were taken at L43, so values below 9 here are negative; they end
                // here with no calls, as do values of 18 or more. Values 9 to 17 are reduced by 9
                // to an index from 0 to 8, and the block's +24 halfword is compared with 4.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316768u, 2, true);
                uint eog = ctx.R1;
                uint eoh = 9u;
                uint eoi = eog - eoh;
                ctx.N = (eoi & 2147483648u) != 0;
                ctx.V = ((eog ^ eoh) & (eog ^ eoi) & 2147483648u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316948u, true);
                    goto L66;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316768u, 2, true);
                uint eoj = ctx.R1;
                uint eok = 18u;
                uint eol = eoj - eok;
                ctx.N = (eol & 2147483648u) != 0;
                ctx.V = ((eoj ^ eok) & (eoj ^ eol) & 2147483648u) != 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316948u, true);
                    goto L66;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316768u, 5, true);
                ctx.R2 = Loads.Word(ctx.R4 + 12);
                ctx.R1 = ctx.R1 - 9u;
                ctx.R0 = Loads.Halfword(ctx.R2 + 24);
                uint eom = ctx.R0 - 4u;
                ctx.Z = eom == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316888u, true);
                    goto L59;
                }
                // Mode 4: R7 = index*2 and R12 = block + index*2. The unsigned halfword at R12 +
                // 30 goes to L52 when it equals 1 or lies from 6 to 10. The two unsigned tests
                // send values below 6 and above 10 to L59. Example: 8 goes to L52, while 5 and 11
                // go to L59.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316800u, 6, true);
                ctx.R7 = ctx.R1 << 1;
                ctx.R0 = ctx.R2 + ctx.R7;
                ctx.R12 = ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 30);
                uint eon = ctx.R0 - 1u;
                ctx.Z = eon == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316820u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34316800u, 2, true);
                    uint eoo = ctx.R0;
                    uint eop = 6u;
                    ctx.C = eoo >= eop;
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34316888u, true);
                        goto L59;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34316800u, 2, true);
                    uint eoq = ctx.R0;
                    uint eor = 10u;
                    uint eos = eoq - eor;
                    ctx.Z = eos == 0;
                    ctx.C = eoq >= eor;
                    if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34316888u, true);
                        goto L59;
                    }
                }
            L52:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316800u, 6, true);
                // FUN_020D0544's first argument on both paths below is the word at R3 + 4, the
                // current entry, with R3 as set at L43.
                ctx.R1 = Loads.Word(ctx.R3 + 4);
                // R3 is reused for the field address kept in R12, and the signed halfword at +102
                // of that address is tested. R0 still holds the +30 halfword for the second test.
                ctx.R3 = ctx.R12;
                ctx.R2 = 102u;
                ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                uint eot = ctx.R2;
                // When +102 is non-zero or +30 is 1, L56 calls FUN_020D0544 with the entry and 0,
                // FUN_020D04F4 with the +102 value, and FUN_020D051C with 1. Otherwise, with +30
                // in 6 to 10 and +102 zero, the calls are FUN_020D0544 with 1, FUN_020D04F4 with
                // +102, and FUN_020D051C with 0 through L55 and L64.
                ctx.Z = eot == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316860u, true);
                    goto L56;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316832u, 2, true);
                uint eou = ctx.R0 - 1u;
                ctx.Z = eou == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316860u, true);
                    goto L56;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316832u, 4, true);
                uint eov = ctx.R1;
                uint eow = 0u;
                uint eox = eov + eow;
                ctx.C = eox < eov;
                ctx.V = ((eov ^ eox) & (eow ^ eox) & 2147483648u) != 0;
                ctx.R0 = eox;
                uint eoy = 1u;
                ctx.N = (eoy & 2147483648u) != 0;
                ctx.Z = eoy == 0;
                ctx.R1 = eoy;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407748u, true);
                ctx.R14 = 34316845u;
                Recomp.PushActiveCall(34316844u);
                Funcs.FUN_020D0544(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316844u))
                {
                    return;
                }
            L53:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316832u, 5, true);
                // R2 no longer holds the field address, so the block pointer is read again and R7
                // added back before the +102 value is loaded for FUN_020D04F4 at L54.
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = ctx.R5;
                uint eoz = ctx.R1;
                uint epa = ctx.R7;
                uint epb = eoz + epa;
                ctx.C = epb < eoz;
                ctx.V = ((eoz ^ epb) & (epa ^ epb) & 2147483648u) != 0;
                ctx.R2 = epb;
                uint epc = 102u;
                ctx.N = (epc & 2147483648u) != 0;
                ctx.Z = epc == 0;
                ctx.R1 = epc;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            L54:;
                // Shared by L50 and L53. After FUN_020D04F4 returns, L55 jumps to L64, which
                // passes the entry and 0 to FUN_020D051C.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316832u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34316859u;
                Recomp.PushActiveCall(34316858u);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316858u))
                {
                    return;
                }
            L55:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316832u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34316940u, true);
                goto L64;
            L56:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316832u, 2, true) + CPUTiming.FetchCycles(34316864u, 2, true);
                uint epd = ctx.R1;
                uint epe = 0u;
                uint epf = epd + epe;
                ctx.C = epf < epd;
                ctx.V = ((epd ^ epf) & (epe ^ epf) & 2147483648u) != 0;
                ctx.R0 = epf;
                uint epg = 0u;
                ctx.N = (epg & 2147483648u) != 0;
                ctx.Z = epg == 0;
                ctx.R1 = epg;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407748u, true);
                ctx.R14 = 34316869u;
                Recomp.PushActiveCall(34316868u);
                Funcs.FUN_020D0544(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316868u))
                {
                    return;
                }
            L57:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316864u, 7, true);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                ctx.R0 = ctx.R5;
                uint eph = ctx.R1;
                uint epi = ctx.R7;
                uint epj = eph + epi;
                ctx.C = epj < eph;
                ctx.V = ((eph ^ epj) & (epi ^ epj) & 2147483648u) != 0;
                ctx.R2 = epj;
                uint epk = 102u;
                ctx.N = (epk & 2147483648u) != 0;
                ctx.Z = epk == 0;
                ctx.R1 = epk;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34316883u;
                Recomp.PushActiveCall(34316882u);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316882u))
                {
                    return;
                }
            L58:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316864u, 3, true);
                // L61 branches back here, which is why this block opens with the event check. R0 =
                // entry and R1 = 1, then L65 makes the closing FUN_020D051C call for the entry.
                Recomp.NoteBlock(ctx, 34316882u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316882u);
                }
                uint epl = ctx.R5;
                uint epm = 0u;
                uint epn = epl + epm;
                ctx.C = epn < epl;
                ctx.V = ((epl ^ epn) & (epm ^ epn) & 2147483648u) != 0;
                ctx.R0 = epn;
                uint epo = 1u;
                ctx.N = (epo & 2147483648u) != 0;
                ctx.Z = epo == 0;
                ctx.R1 = epo;
                Scheduler.Cycles += CPUTiming.JumpCycles(34316944u, true);
                goto L65;
            L59:;
                // Reached for any mode other than 4, or a +30 halfword that is neither 1 nor 6 to
                // 10. R2 is moved to block + index*2. When +48 is non-zero and +102 is 0 or more,
                // the order is FUN_020D04F4 with +102, FUN_020D0544 with 0, then FUN_020D051C with
                // 1 via L61 and L58. Otherwise L62 runs FUN_020D04F4 and FUN_020D0544 with 0, then
                // FUN_020D051C with 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316864u, 4, true) + CPUTiming.FetchCycles(34316896u, 1, true);
                ctx.R0 = ctx.R1 << 1;
                ctx.R2 = ctx.R2 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R2 + 48);
                uint epp = ctx.R0;
                ctx.Z = epp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316922u, true);
                    goto L62;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316896u, 4, true);
                ctx.R0 = 102u;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                uint epq = ctx.R1;
                uint epr = 0u;
                uint eps = epq - epr;
                ctx.N = (eps & 2147483648u) != 0;
                ctx.V = ((epq ^ epr) & (epq ^ eps) & 2147483648u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316922u, true);
                    goto L62;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34316896u, 3, true);
                // R1 still holds the +102 value from the test above, so only R0 needs setting.
                uint ept = ctx.R5;
                uint epu = 0u;
                uint epv = ept + epu;
                ctx.N = (epv & 2147483648u) != 0;
                ctx.Z = epv == 0;
                ctx.C = epv < ept;
                ctx.V = ((ept ^ epv) & (epu ^ epv) & 2147483648u) != 0;
                ctx.R0 = epv;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34316913u;
                Recomp.PushActiveCall(34316912u);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316912u))
                {
                    return;
                }
            L60:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316896u, 4, true);
                uint epw = ctx.R5;
                uint epx = 0u;
                uint epy = epw + epx;
                ctx.C = epy < epw;
                ctx.V = ((epw ^ epy) & (epx ^ epy) & 2147483648u) != 0;
                ctx.R0 = epy;
                uint epz = 0u;
                ctx.N = (epz & 2147483648u) != 0;
                ctx.Z = epz == 0;
                ctx.R1 = epz;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407748u, true);
                ctx.R14 = 34316921u;
                Recomp.PushActiveCall(34316920u);
                Funcs.FUN_020D0544(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316920u))
                {
                    return;
                }
            L61:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316896u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34316882u, true);
                goto L58;
            L62:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316896u, 3, true) + CPUTiming.FetchCycles(34316928u, 2, true);
                // R2 still points at block + index*2 from L59, so +102 here is the same field.
                ctx.R1 = 102u;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                uint eqa = ctx.R5;
                uint eqb = 0u;
                uint eqc = eqa + eqb;
                ctx.N = (eqc & 2147483648u) != 0;
                ctx.Z = eqc == 0;
                ctx.C = eqc < eqa;
                ctx.V = ((eqa ^ eqc) & (eqb ^ eqc) & 2147483648u) != 0;
                ctx.R0 = eqc;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34316933u;
                Recomp.PushActiveCall(34316932u);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316932u))
                {
                    return;
                }
            L63:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316928u, 4, true);
                uint eqd = ctx.R5;
                uint eqe = 0u;
                uint eqf = eqd + eqe;
                ctx.C = eqf < eqd;
                ctx.V = ((eqd ^ eqf) & (eqe ^ eqf) & 2147483648u) != 0;
                ctx.R0 = eqf;
                uint eqg = 0u;
                ctx.N = (eqg & 2147483648u) != 0;
                ctx.Z = eqg == 0;
                ctx.R1 = eqg;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407748u, true);
                ctx.R14 = 34316941u;
                Recomp.PushActiveCall(34316940u);
                Funcs.FUN_020D0544(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316940u))
                {
                    return;
                }
            L64:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316928u, 2, true);
                // Sets R0 = entry and R1 = 0 for the closing FUN_020D051C call. Reached from L55
                // and by falling through from L63.
                uint eqh = ctx.R5;
                uint eqi = 0u;
                uint eqj = eqh + eqi;
                ctx.C = eqj < eqh;
                ctx.V = ((eqh ^ eqj) & (eqi ^ eqj) & 2147483648u) != 0;
                ctx.R0 = eqj;
                uint eqk = 0u;
                ctx.N = (eqk & 2147483648u) != 0;
                ctx.Z = eqk == 0;
                ctx.R1 = eqk;
            L65:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316928u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34407708u, true);
                ctx.R14 = 34316949u;
                Recomp.PushActiveCall(34316948u);
                Funcs.FUN_020D051C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316948u))
                {
                    return;
                }
            L66:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316928u, 1, true);
                // Every branch of the second pass ends here and moves on to the next entry.
                ctx.R6 = ctx.R6 + 1u;
            L67:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316928u, 4, true);
                // Reads the list pointer and count afresh. The unsigned test sends index >= count
                // to L68, so a count of 0 runs no second pass.
                ctx.R1 = Loads.Word(ctx.R4 + 24);
                ctx.R0 = Loads.Word(ctx.R1);
                uint eql = ctx.R6;
                uint eqm = ctx.R0;
                ctx.C = eql >= eqm;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316960u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34316928u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34316672u, true);
                    goto L43;
                }
            L68:;
                // After the second pass, FUN_020D093C is called with the object, and R5 is reset
                // to 0 for the third pass.
                Scheduler.Cycles += CPUTiming.FetchCycles(34316960u, 3, true);
                uint eqn = ctx.R4;
                uint eqo = 0u;
                uint eqp = eqn + eqo;
                ctx.N = (eqp & 2147483648u) != 0;
                ctx.Z = eqp == 0;
                ctx.C = eqp < eqn;
                ctx.V = ((eqn ^ eqp) & (eqo ^ eqp) & 2147483648u) != 0;
                ctx.R0 = eqp;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408764u, true);
                ctx.R14 = 34316967u;
                Recomp.PushActiveCall(34316966u);
                Funcs.FUN_020D093C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316966u))
                {
                    return;
                }
            L69:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316960u, 2, true);
                ctx.R5 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34316984u, true);
                goto L72;
            L70:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316960u, 6, true);
                Recomp.NoteBlock(ctx, 34316970u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34316970u);
                }
                // Third pass. For each entry at list + 4 + index*4, the word at +8 of the table
                // named by the entry's first word is called with R0 = entry. This is the same
                // dispatch used at L2. R1 holds the list pointer from the test at L72.
                ctx.R0 = ctx.R5 << 2;
                uint eqq = ctx.R1;
                uint eqr = ctx.R0;
                uint eqs = eqq + eqr;
                ctx.N = (eqs & 2147483648u) != 0;
                ctx.Z = eqs == 0;
                ctx.C = eqs < eqq;
                ctx.V = ((eqq ^ eqs) & (eqr ^ eqs) & 2147483648u) != 0;
                ctx.R0 = eqs;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                uint eqt = ctx.R1;
                ctx.R14 = 34316983u;
                Scheduler.Cycles += CPUTiming.JumpCycles(eqt, (eqt & 1u) != 0u);
                ctx.R14 = 34316983u;
                Recomp.LookupFunc(eqt)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34316982u))
                {
                    return;
                }
            L71:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34316960u, 1, true);
                ctx.R5 = ctx.R5 + 1u;
            L72:;
                uint eqz;
                uint erb;
                // The third pass's test sits inside the do loop, so a popped return address equal
                // to L72's own address repeats it through the while condition. When the index
                // reaches the count, the frame is taken down.
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34316960u, 4, true);
                    ctx.R1 = Loads.Word(ctx.R4 + 24);
                    ctx.R0 = Loads.Word(ctx.R1);
                    uint equ = ctx.R5;
                    uint eqv = ctx.R0;
                    uint eqw = equ - eqv;
                    ctx.N = (eqw & 2147483648u) != 0;
                    ctx.Z = eqw == 0;
                    ctx.C = equ >= eqv;
                    ctx.V = ((equ ^ eqv) & (equ ^ eqw) & 2147483648u) != 0;
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34316970u, true);
                        goto L70;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34316992u, 2, true);
                    // Releases the 16-byte local area, then reads the six saved words back in push
                    // order. eqz is the saved return address; it is not written to R14.
                    ctx.R13 += 16;
                    uint eqx = ctx.R13;
                    ref uint eqy = ref eqx;
                    ctx.R3 = Memory.Read32(eqy);
                    ctx.R4 = Memory.Read32(eqy + 4);
                    ctx.R5 = Memory.Read32(eqy + 8);
                    ctx.R6 = Memory.Read32(eqy + 12);
                    ctx.R7 = Memory.Read32(eqy + 16);
                    eqz = Memory.Read32(eqy + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(eqy, 6, false);
                    // SP ends at its entry value: the 16 added above plus 24 for the six words.
                    ctx.R13 = eqx + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(eqz, (eqz & 1u) != 0u);
                    // Bit 0 is masked off before the compare with @as. A match is an ordinary
                    // return to the caller, finished at L73.
                    if ((eqz & ~1u) == @as)
                    {
                        goto L73;
                    }
                    erb = eqz & ~1u;
                    // A popped address that matches one of these labels continues execution there,
                    // inside this method. Only branch targets and a few resume points are listed;
                    // L72's own address is handled by the while condition.
                    switch (erb)
                    {
                        case 34316262u:
                            goto L0;
                        case 34316274u:
                            goto L1;
                        case 34316316u:
                            goto L3;
                        case 34316318u:
                            goto L4;
                        case 34316340u:
                            goto L6;
                        case 34316358u:
                            goto L7;
                        case 34316360u:
                            goto L8;
                        case 34316368u:
                            goto L9;
                        case 34316404u:
                            goto L13;
                        case 34316416u:
                            goto L14;
                        case 34316442u:
                            goto L16;
                        case 34316452u:
                            goto L18;
                        case 34316478u:
                            goto L21;
                        case 34316488u:
                            goto L23;
                        case 34316514u:
                            goto L27;
                        case 34316542u:
                            goto L29;
                        case 34316544u:
                            goto L30;
                        case 34316572u:
                            goto L34;
                        case 34316656u:
                            goto L40;
                        case 34316658u:
                            goto L41;
                        case 34316672u:
                            goto L43;
                        case 34316720u:
                            goto L44;
                        case 34316726u:
                            goto L46;
                        case 34316732u:
                            goto L47;
                        case 34316774u:
                            goto L50;
                        case 34316782u:
                            goto L51;
                        case 34316820u:
                            goto L52;
                        case 34316854u:
                            goto L54;
                        case 34316860u:
                            goto L56;
                        case 34316882u:
                            goto L58;
                        case 34316888u:
                            goto L59;
                        case 34316922u:
                            goto L62;
                        case 34316940u:
                            goto L64;
                        case 34316944u:
                            goto L65;
                        case 34316948u:
                            goto L66;
                        case 34316950u:
                            goto L67;
                        case 34316960u:
                            goto L68;
                        case 34316970u:
                            goto L70;
                        case 34316982u:
                            goto L71;
                    }
                }
                while (erb == 34316984u);
                // An address inside this method's span that no case matched, 34316238 up to but
                // not including 34317004, throws JumpError. The unsigned subtraction wraps for
                // addresses below the start. For example, 34316000 gives a huge difference and is
                // not thrown.
                if ((eqz & ~1u) - 34316238u < 766u)
                {
                    throw Recomp.JumpError("FUN_020B9FCC", 34316994u, eqz);
                }
                // Any other address lies outside this method. The current R14 is kept, and
                // IndirectJump runs the code at the popped address. TailJump then gets the kept
                // R14 and the caller's return address @as.
                uint era = ctx.R14;
                Recomp.IndirectJump(ctx, eqz);
                Recomp.TailJump(ctx, era, @as);
            L73:;
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and keeps
                // every other bit. The mask 4294967263 is all ones except bit 5.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (eqz & 1u) << 5, 255);
            }
        }
    }
}
