/*
 * Runs one emulated ARM9 Thumb routine on a RecompContext. It saves R3–R7 and R14 on the guest
 * stack and compares the two halfwords at 0x2129260 and 0x2129262. When they differ and
 * FUN_020293E4 returns zero, it polls two I/O addresses, then feeds 24-byte records at 0x2129280
 * to FUN_02029644 while the halfwords differ and the halfword at 0x4000006 stays below 0xD0.
 * Values from FUN_02002870 and FUN_02002880 are kept in R6 and R5 across that walk and later
 * passed to FUN_020025A4 and FUN_020026A0. R0 returns 1 if the halfwords still differ, else 0, and
 * each call site can be re-entered through the pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R13 to point at a guest stack with at least 24 writable bytes below it, and
            /// R14 to hold the return address with bit 0 giving the caller's Thumb state; the
            /// result comes back in R0 and R3–R7 are restored.
            /// </summary>
            public static void FUN_0202957C(RecompContext ctx)
            {
                NoteEntry(0x202957c);
                // Bit 0 is masked off so the value can be compared directly against the address
                // popped in the epilogue, which is also masked before comparison.
                var savedReturnAddress = ctx.R14 & ~1u;
                // When an unwind is being resumed, control jumps straight to the call return site
                // or loop head that was recorded; if no listed address matches, the routine starts
                // from its entry as normal.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x202958c)) goto L_0202958c;
                    if (TakePendingResume(0x202958e)) goto L_0202958e;
                    if (TakePendingResume(0x2029596)) goto L_02029596;
                    if (TakePendingResume(0x20295a0)) goto L_020295a0;
                    if (TakePendingResume(0x20295aa)) goto L_020295aa;
                    if (TakePendingResume(0x20295b4)) goto L_020295b4;
                    if (TakePendingResume(0x20295ba)) goto L_020295ba;
                    if (TakePendingResume(0x20295c2)) goto L_020295c2;
                    if (TakePendingResume(0x20295cc)) goto L_020295cc;
                    if (TakePendingResume(0x20295e4)) goto L_020295e4;
                    if (TakePendingResume(0x20295f4)) goto L_020295f4;
                    if (TakePendingResume(0x20295fa)) goto L_020295fa;
                    if (TakePendingResume(0x2029600)) goto L_02029600;
                    if (TakePendingResume(0x2029610)) goto L_02029610;
                    if (TakePendingResume(0x202961e)) goto L_0202961e;
                }
                // Charges the fetch cost of the entry instructions before any guest work is done.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029560, 2, true) + CPUTiming.FetchCycles(0x2029580, 4, true);
                NoteBlock(ctx, 0x202957c);
                // Gives the scheduler a chance to run due events before the prologue touches
                // memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x202957c);
                }
                // Pushes R3–R7 and R14 as a full-descending stack: with R13 at 0x02380000, R3 goes
                // to 0x0237FFE8 and R14 to 0x0237FFFC.
                var mp0 = (uint)ctx.R13;
                var mp1 = (uint)(mp0 - 24u);
                Memory.Write32(mp1, ctx.R3);
                Memory.Write32(mp1 + 0x4, ctx.R4);
                Memory.Write32(mp1 + 0x8, ctx.R5);
                Memory.Write32(mp1 + 0xc, ctx.R6);
                Memory.Write32(mp1 + 0x10, ctx.R7);
                Memory.Write32(mp1 + 0x14, ctx.R14);
                // Subtracts the discount for the six sequential stores; R13 is lowered only after
                // all writes, matching the stack layout that the epilogue reads back.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(mp1, 6, true);
                ctx.R13 = mp0 - 24;
                // Charges the literal-pool read that supplies 0x2129260; the same pool word is
                // charged again wherever that constant is reloaded.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029624);
                ctx.R0 = 0x2129260;
                ctx.R1 = Loads.Halfword(ctx.R0 + 2);
                ctx.R0 = Loads.Halfword(ctx.R0);
                // Only Z is needed from this compare, because the branch below tests nothing else.
                uint bc0 = (uint)ctx.R1 - (uint)ctx.R0;
                ctx.Z = bc0 == 0;
                // Equal halfwords fall into L_0202958c with R0 = 0; unequal ones skip it with R0 =
                // 1, so R0 becomes a boolean for the next test.
                if(ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202958c, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2029580, 2, true);
                    ctx.R0 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202958e, true);
                    goto L_0202958e;
                }
            L_0202958c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029580, 1, true);
                ctx.R0 = 0;
            L_0202958e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029580, 2, true);
                // Comparing with zero always leaves C set and V clear; only Z decides the branch.
                var bc1 = ctx.R0;
                var bc2 = 0u;
                var bc3 = bc1 - bc2;
                ctx.N = (int)bc3 < 0;
                ctx.Z = bc3 == 0;
                ctx.C = bc1 >= bc2;
                ctx.V = (int)((bc1 ^ bc2) & (bc1 ^ bc3)) < 0;
                // A zero here means the halfwords were equal, so all work is skipped and only the
                // final comparison runs.
                if(ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2029610, true);
                    goto L_02029610;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029580, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20293e4, true);
                // The return address carries bit 0 set so the callee returns in Thumb state;
                // PushActiveCall records the site that an unwind can resume at.
                ctx.R14 = 0x2029597;
                Recomp.PushActiveCall(0x2029596);
                Funcs.FUN_020293E4(ctx);
                Recomp.PopActiveCall();
                // If the callee unwound and this frame is not where execution resumes, the unwind
                // propagates by returning at once; otherwise execution continues at the label.
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029596))
                {
                    return;
                }
            L_02029596:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029580, 2, true);
                var bc4 = ctx.R0;
                var bc5 = 0u;
                var bc6 = bc4 - bc5;
                ctx.Z = bc6 == 0;
                ctx.V = (int)((bc4 ^ bc5) & (bc4 ^ bc6)) < 0;
                // A nonzero result from FUN_020293E4 also skips the waiting and the record walk.
                if(!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2029610, true);
                    goto L_02029610;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029580, 3, true);
                ctx.R0 = 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029628);
                ctx.R2 = 0x4000600;
                // R0 becomes 2 << 26 = 0x08000000, a mask for bit 27; C takes bit 6 of the
                // original 2, which is 0, so C ends up false.
                var bc7 = ctx.R0 << 26;
                ctx.C = (ctx.R0 & 0x40) != 0;
                ctx.R0 = bc7;
            // Spins until bit 27 of the word at 0x4000600 reads clear; the event check on each
            // pass lets scheduled events run while it waits.
            L_020295a0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295a0, 3, true);
                NoteBlock(ctx, 0x20295a0);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x20295a0);
                }
                ctx.R1 = Loads.Word(ctx.R2);
                var bc8 = ctx.R1 & ctx.R0;
                ctx.Z = bc8 == 0;
                if(!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20295a0, true);
                    goto L_020295a0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295a0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202962c);
                ctx.R2 = 0x4000004;
                ctx.R0 = 1;
            // Spins the other way: it loops while bit 0 of the halfword at 0x4000004 reads clear
            // and exits once it is set.
            L_020295aa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295a0, 3, true);
                NoteBlock(ctx, 0x20295aa);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x20295aa);
                }
                ctx.R1 = Loads.Halfword(ctx.R2);
                var bc9 = ctx.R1 & ctx.R0;
                ctx.N = (int)bc9 < 0;
                ctx.Z = bc9 == 0;
                if(ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20295aa, true);
                    goto L_020295aa;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295a0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002870, true);
                ctx.R14 = 0x20295b5;
                Recomp.PushActiveCall(0x20295b4);
                Funcs.FUN_02002870(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20295b4))
                {
                    return;
                }
            L_020295b4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295a0, 3, true);
                // Adding zero copies FUN_02002870's result into R6 with flags set; R6 keeps it
                // until it is handed to FUN_020025A4 near the end.
                var bca = ctx.R0;
                var bcb = 0u;
                var bcc = bca + bcb;
                ctx.N = (int)bcc < 0;
                ctx.Z = bcc == 0;
                ctx.C = bcc < bca;
                ctx.V = (int)((bca ^ bcc) & (bcb ^ bcc)) < 0;
                ctx.R6 = bcc;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002880, true);
                ctx.R14 = 0x20295bb;
                Recomp.PushActiveCall(0x20295ba);
                Funcs.FUN_02002880(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20295ba))
                {
                    return;
                }
            L_020295ba:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295a0, 3, true) + CPUTiming.FetchCycles(0x20295c0, 1, true);
                // R5 keeps FUN_02002880's result until it is passed to FUN_020026A0.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029630);
                // R7 is the base of the 24-byte records and R4 the address of the two halfwords;
                // the jump goes to the loop test first, so the record walk can run zero times.
                ctx.R7 = 0x2129280;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029624);
                ctx.R4 = 0x2129260;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20295e4, true);
                goto L_020295e4;
            L_020295c2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295c0, 5, true);
                NoteBlock(ctx, 0x20295c2);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x20295c2);
                }
                // R0 still holds the halfword from R4+2 loaded at L_020295e4, used as an index:
                // index 3 gives 0x2129280 + 72 = 0x21292C8, the record pointer passed to
                // FUN_02029644.
                ctx.R1 = 24;
                var bcd = ctx.R0 * ctx.R1;
                ctx.R1 = bcd;
                var bce = ctx.R7;
                var bcf = ctx.R1;
                var bd0 = bce + bcf;
                ctx.N = (int)bd0 < 0;
                ctx.Z = bd0 == 0;
                ctx.C = bd0 < bce;
                ctx.V = (int)((bce ^ bd0) & (bcf ^ bd0)) < 0;
                ctx.R0 = bd0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029644, true);
                ctx.R14 = 0x20295cd;
                Recomp.PushActiveCall(0x20295cc);
                Funcs.FUN_02029644(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20295cc))
                {
                    return;
                }
            L_020295cc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295c0, 6, true);
                // The index is read again after the call, and the first word of the record it
                // selects decides whether the index advances.
                ctx.R1 = Loads.Halfword(ctx.R4 + 2);
                ctx.R0 = 24;
                var bd1 = ctx.R1 * ctx.R0;
                ctx.R0 = bd1;
                ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
                var bd2 = ctx.R0;
                ctx.Z = bd2 == 0;
                // A nonzero word leaves the index unchanged, so the next pass (if the loop test
                // still passes) uses the same record.
                if(!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20295e4, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20295c0, 4, true) + CPUTiming.FetchCycles(0x20295e0, 2, true);
                    // The incremented index is stored, read back and masked to 0x1FF, so it wraps
                    // after 511: 0x1FF + 1 = 0x200 becomes 0.
                    ctx.R0 = ctx.R1 + 1u;
                    Memory.Write16(ctx.R4 + 0x2, (ushort)ctx.R0);
                    ctx.R1 = Loads.Halfword(ctx.R4 + 2);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029634);
                    ctx.R0 = 0x1ff;
                    ctx.R0 = ctx.R0 & ctx.R1;
                    Memory.Write16(ctx.R4 + 0x2, (ushort)ctx.R0);
                }
            L_020295e4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295e0, 4, true);
                // The walk continues only while the halfword at R4+2 differs from the one at R4
                // and the halfword at 0x4000006 is below 0xD0.
                ctx.R0 = Loads.Halfword(ctx.R4 + 2);
                ctx.R1 = Loads.Halfword(ctx.R4);
                var bd3 = ctx.R1 - ctx.R0;
                ctx.Z = bd3 == 0;
                if(ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20295f4, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20295e0, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029638);
                    ctx.R1 = 0x4000006;
                    ctx.R1 = Loads.Halfword(ctx.R1);
                    var bd4 = ctx.R1;
                    var bd5 = 0xd0u;
                    var bd6 = bd4 - bd5;
                    ctx.N = (int)bd6 < 0;
                    ctx.V = (int)((bd4 ^ bd5) & (bd4 ^ bd6)) < 0;
                    // N != V is a signed less-than; since the loaded halfword is zero-extended it
                    // acts as unsigned here, so 0xCF continues the walk and 0xD0 ends it.
                    if(ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20295c2, true);
                        goto L_020295c2;
                    }
                }
            L_020295f4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295e0, 3, true);
                // Adding zero moves the saved FUN_02002880 result into R0 as the argument for
                // FUN_020026A0.
                var bd7 = ctx.R5;
                var bd8 = 0u;
                var bd9 = bd7 + bd8;
                ctx.N = (int)bd9 < 0;
                ctx.Z = bd9 == 0;
                ctx.C = bd9 < bd7;
                ctx.V = (int)((bd7 ^ bd9) & (bd8 ^ bd9)) < 0;
                ctx.R0 = bd9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20026a0, true);
                ctx.R14 = 0x20295fb;
                Recomp.PushActiveCall(0x20295fa);
                Funcs.FUN_020026A0(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20295fa))
                {
                    return;
                }
            L_020295fa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20295e0, 3, true);
                // Likewise moves the saved FUN_02002870 result into R0 for FUN_020025A4.
                var bda = ctx.R6;
                var bdb = 0u;
                var bdc = bda + bdb;
                ctx.N = (int)bdc < 0;
                ctx.Z = bdc == 0;
                ctx.C = bdc < bda;
                ctx.V = (int)((bda ^ bdc) & (bdb ^ bdc)) < 0;
                ctx.R0 = bdc;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20025a4, true);
                ctx.R14 = 0x2029601;
                Recomp.PushActiveCall(0x2029600);
                Funcs.FUN_020025A4(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029600))
                {
                    return;
                }
            L_02029600:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029600, 8, true);
                // ORs the word at 0x212183C into the word at 0x21286D0, keeping the bits already
                // set there, before FUN_0202940C runs.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202963c);
                ctx.R1 = 0x21286d0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029640);
                ctx.R0 = 0x212183c;
                ctx.R2 = Loads.Word(ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0);
                var bdd = ctx.R0 | ctx.R2;
                ctx.N = (int)bdd < 0;
                ctx.Z = bdd == 0;
                ctx.R0 = bdd;
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202940c, true);
                ctx.R14 = 0x2029611;
                Recomp.PushActiveCall(0x2029610);
                Funcs.FUN_0202940C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029610))
                {
                    return;
                }
            L_02029610:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029600, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029624);
                ctx.R0 = 0x2129260;
                // Recomputes the result from the two halfwords; every path, including the early
                // skips, ends at this comparison.
                ctx.R1 = Loads.Halfword(ctx.R0 + 2);
                ctx.R0 = Loads.Halfword(ctx.R0);
                var bde = ctx.R1;
                var bdf = ctx.R0;
                var be0 = bde - bdf;
                ctx.Z = be0 == 0;
                ctx.C = bde >= bdf;
                ctx.V = (int)((bde ^ bdf) & (bde ^ be0)) < 0;
                if(ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202961e, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2029600, 2, true);
                    // Differing halfwords return 1; this pops R3–R7 and the return address in a
                    // single step.
                    var be1 = 0x1u;
                    ctx.N = (int)be1 < 0;
                    ctx.Z = be1 == 0;
                    ctx.R0 = be1;
                    var be2 = (uint)ctx.R13;
                    var be3 = (uint)be2;
                    ctx.R3 = Memory.Read32(be3);
                    ctx.R4 = Memory.Read32(be3 + 0x4);
                    ctx.R5 = Memory.Read32(be3 + 0x8);
                    ctx.R6 = Memory.Read32(be3 + 0xc);
                    ctx.R7 = Memory.Read32(be3 + 0x10);
                    var be4 = Memory.Read32(be3 + 0x14);
                    // Subtracts the discount for the six sequential loads and releases the 24-byte
                    // frame.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(be3, 6, false);
                    ctx.R13 = be2 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(be4, (be4 & 1u) != 0);
                    // A popped address that differs from the entry R14 means the saved slot was
                    // changed, so it is routed to a matching label, rejected, or jumped to
                    // outside.
                    if((be4 & ~1u) != savedReturnAddress)
                    {
                        var be5 = be4 & ~1u;
                        if(be5 <= 0x20295aa)
                        {
                            switch(be5)
                            {
                                case 0x202958c: goto L_0202958c;
                                case 0x202958e: goto L_0202958e;
                                case 0x20295a0: goto L_020295a0;
                                case 0x20295aa: goto L_020295aa;
                            }
                        }
                        else if(be5 <= 0x20295e4)
                        {
                            switch(be5)
                            {
                                case 0x20295c2: goto L_020295c2;
                                case 0x20295e4: goto L_020295e4;
                            }
                        }
                        else
                        {
                            switch(be5)
                            {
                                case 0x20295f4: goto L_020295f4;
                                case 0x2029610: goto L_02029610;
                                case 0x202961e: goto L_0202961e;
                            }
                        }
                        // Unsigned subtraction makes this one range test for 0x202957E up to
                        // 0x2029643; an address below the start wraps to a large value and fails
                        // it. An in-range address with no label throws.
                        if(be5 - 0x202957e < 0xc6u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202957C", 0x202961c, be4);
                        }
                        var be6 = ctx.R14;
                        // The target lies outside this routine, so it is run indirectly; TailJump
                        // is then given the R14 from before that jump and the entry return
                        // address.
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, be4);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, be6, savedReturnAddress);
                    }
                    // The T bit (0x20) of CPSR is set from bit 0 of the return address, and cleared
                    // when that bit is 0.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((be4 & 1u) << 5), 0xFF);
                    return;
                }
            L_0202961e:
                uint bea;
                // The loop lets a popped address of 0x202961E run this epilogue again through
                // continue instead of a backward jump.
                while(true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2029600, 1, true) + CPUTiming.FetchCycles(0x2029620, 1, true);
                    // Equal halfwords return 0, using the same pop and return-address checks as
                    // the path above.
                    var be7 = 0u;
                    ctx.N = (int)be7 < 0;
                    ctx.Z = be7 == 0;
                    ctx.R0 = be7;
                    var be8 = (uint)ctx.R13;
                    var be9 = (uint)be8;
                    ctx.R3 = Memory.Read32(be9);
                    ctx.R4 = Memory.Read32(be9 + 0x4);
                    ctx.R5 = Memory.Read32(be9 + 0x8);
                    ctx.R6 = Memory.Read32(be9 + 0xc);
                    ctx.R7 = Memory.Read32(be9 + 0x10);
                    bea = Memory.Read32(be9 + 0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(be9, 6, false);
                    ctx.R13 = be8 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(bea, (bea & 1u) != 0);
                    if((bea & ~1u) == savedReturnAddress)
                    {
                        break;
                    }
                    var be5 = bea & ~1u;
                    if(be5 <= 0x20295aa)
                    {
                        if(be5 <= 0x202958e)
                        {
                            switch(be5)
                            {
                                case 0x202958c: goto L_0202958c;
                                case 0x202958e: goto L_0202958e;
                            }
                        }
                        else
                        {
                            switch(be5)
                            {
                                case 0x20295a0: goto L_020295a0;
                                case 0x20295aa: goto L_020295aa;
                            }
                        }
                    }
                    else if(be5 <= 0x20295e4)
                    {
                        switch(be5)
                        {
                            case 0x20295c2: goto L_020295c2;
                            case 0x20295e4: goto L_020295e4;
                        }
                    }
                    else
                    {
                        switch(be5)
                        {
                            case 0x20295f4: goto L_020295f4;
                            case 0x2029610: goto L_02029610;
                        }
                    }
                    if(be5 == 0x202961e)
                    {
                        continue;
                    }
                    if(be5 - 0x202957e < 0xc6u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202957C", 0x2029620, bea);
                    }
                    var beb = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, bea);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, beb, savedReturnAddress);
                    // After an indirect jump outside, leaving the loop still updates the Thumb bit
                    // from the popped address.
                    break;
                }
                // Bit 0 of the popped address sets the T bit (0x20) of CPSR and a 0 clears it, so
                // the caller resumes in the instruction set it came from.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((bea & 1u) << 5), 0xFF);
            }
        }
    }
}
