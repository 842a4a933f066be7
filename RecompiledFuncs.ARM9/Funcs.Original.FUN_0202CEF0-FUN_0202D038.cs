/*
 * Five routines that run guest ARM9 code on a RecompContext. Each method keeps registers and flags
 * in ctx and charges fetch, load and branch costs to Scheduler.Cycles. Unless it is resuming, each
 * method checks for due events on entry. FUN_0202D008 fills an object's words at offsets 0, 24 and
 * 28, which are the same offsets FUN_0202CFC8 reads back. FUN_0202CEF0 calls two helpers and then
 * streams a run of words built from its object's fields to one fixed address. Every direct call is
 * bracketed by PushActiveCall/PopActiveCall and a resume label, so an unwinding call chain can be
 * re-entered just after the call.
 */
using System;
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
            /// Takes an object pointer in R0 and a value in R1 whose low 16 bits are stored later.
            /// It calls FUN_0202C0F0 and FUN_0202C0A0 with fields reached through the object's word
            /// at offset 36, then writes a fixed sequence of words to 0x04000400. R4, R5 and R6 are
            /// pushed because they carry the value, the object and zero across both calls.
            /// </summary>
            public static void FUN_0202CEF0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202CEF0u);
                // retTmp is the caller's return address with bit 0 cleared. The epilogue compares
                // the popped target with it to tell a plain return from a jump elsewhere.
                var retTmp = ctx.R14 & ~1u;
                // On a resumed call chain, this jumps straight past the interrupted call, so the
                // prologue and the earlier call are not run a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0202CF02u)) goto L_0202cf02;
                    if (Recomp.TakePendingResume(0x0202CF0Au)) goto L_0202cf0a;
                }
                // Fetch costs for the first run of instructions are charged before the event
                // check, so an event that falls due within them is handled before any memory is
                // written.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CEE0u, 8, true) + CPUTiming.FetchCycles(0x0202CF00u, 1, true);
                Recomp.NoteBlock(ctx, 0x0202CEF0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202CEF0u);
                }
                {
                    // Pushes R4, R5, R6 and R14 as four words, lowest register at the lowest
                    // address, and lowers R13 by 16. Each epilogue pops this same layout.
                    var eb = ctx.R13;
                    var ec = eb - 16u;
                    Memory.Write32(ec, ctx.R4);
                    Memory.Write32(ec + 4u, ctx.R5);
                    Memory.Write32(ec + 8u, ctx.R6);
                    Memory.Write32(ec + 12u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ec, 4, true);
                    ctx.R13 = eb - 16u;
                }
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 36u);
                {
                    // Copies R1 into R4 by adding zero. C and V come out false for every input,
                    // and N and Z keep their earlier values.
                    var tmpA = ctx.R1;
                    var tmpB = 0u;
                    var ed = tmpA + tmpB;
                    ctx.C = (ed < tmpA);
                    ctx.V = ((((tmpA ^ ed) & (tmpB ^ ed)) >> 31) != 0);
                    ctx.R4 = ed;
                }
                // R0 becomes the word at offset 32 of the structure that the object's offset-36
                // word points to. With R1 set to zero, these are the arguments to FUN_0202C0F0.
                ctx.R0 = Loads.Word(ctx.R0 + 32u);
                ctx.R1 = 0u;
                {
                    // R6 is set to zero with N cleared and Z set. This zero is the last word sent
                    // to 0x04000400 before the return.
                    var ee = 0u;
                    ctx.N = ((int)ee < 0);
                    ctx.Z = (ee == 0u);
                    ctx.R6 = ee;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C0F0u, true);
                // R14 gets the resume address with bit 0 set. The same address without bit 0 is
                // pushed as the active call and names the resume label.
                ctx.R14 = 0x0202CF03u;
                Recomp.PushActiveCall(0x0202CF02u);
                FUN_0202C0F0(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, TryResumeAt decides whether unwinding stops here. If
                // it does not, this method returns at once without running its epilogue.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0202CF02u)) return;
                }
            L_0202cf02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CF00u, 4, true);
                // R5 still holds the object, so the offset-36 structure is read again because R0
                // was used for the call. The second helper gets its word at offset 28.
                ctx.R0 = Loads.Word(ctx.R5 + 36u);
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C0A0u, true);
                ctx.R14 = 0x0202CF0Bu;
                Recomp.PushActiveCall(0x0202CF0Au);
                FUN_0202C0A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0202CF0Au)) return;
                }
            L_0202cf0a:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CF00u, 11, true) + CPUTiming.FetchCycles(0x0202CF20u, 16, true) + CPUTiming.FetchCycles(0x0202CF40u, 16, true) + CPUTiming.FetchCycles(0x0202CF60u, 16, true) + CPUTiming.FetchCycles(0x0202CF80u, 16, true) + CPUTiming.FetchCycles(0x0202CFA0u, 12, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202CFB8u);
                ctx.R0 = 0x22232240u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202CFBCu);
                ctx.R1 = 0x04000400u;
                // The low 16 bits of R4 go into the object at offset 32. The signed halfword load
                // further down reads them back.
                Memory.Write16(ctx.R5 + 32u, (ushort)ctx.R4);
                // Every write below goes to the same address in R1, so the order of the stores is
                // the order in which the words arrive there.
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = 1u;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R5 + 8u);
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                // Each shift group packs bits 8 to 23 of two words into one. Shift left 8 then
                // arithmetic right 16 picks those bits, the 16/16 pair drops the sign, and R2's
                // part moves to the top half. Example: offset 8 = 0x00123456 and offset 4 =
                // 0x00ABCDEF give 0x1234 and 0xABCD, so 0x1234ABCD is written.
                ctx.R2 = (ctx.R2 << 8);
                ctx.R0 = (ctx.R0 << 8);
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                // Joins the halfwords at offsets 30 (top half) and 12 (bottom half).
                ctx.R0 = Loads.Halfword(ctx.R5 + 30u);
                ctx.R2 = Loads.Halfword(ctx.R5 + 12u);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                // Loads the halfword at offset 32 sign-extended, so a stored 0x8000 goes out as
                // 0xFFFF8000 and 0x7FFF goes out as 0x00007FFF.
                ctx.R0 = 32u;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                Memory.Write32(ctx.R1, ctx.R0);
                // Same packing, with offset 24 in the top half and offset 4 in the bottom.
                ctx.R2 = Loads.Word(ctx.R5 + 24u);
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R2 = (ctx.R2 << 8);
                ctx.R0 = (ctx.R0 << 8);
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202CFC0u);
                ctx.R0 = 0x22252227u;
                Memory.Write32(ctx.R1, ctx.R0);
                // Joins the halfwords at offsets 16 (top) and 14 (bottom).
                ctx.R0 = Loads.Halfword(ctx.R5 + 16u);
                ctx.R2 = Loads.Halfword(ctx.R5 + 14u);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                // Same packing, with offset 24 on top and offset 20 below.
                ctx.R2 = Loads.Word(ctx.R5 + 24u);
                ctx.R0 = Loads.Word(ctx.R5 + 20u);
                ctx.R2 = (ctx.R2 << 8);
                ctx.R0 = (ctx.R0 << 8);
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                // Joins the halfwords at offsets 14 (top) and 28 (bottom).
                ctx.R0 = Loads.Halfword(ctx.R5 + 14u);
                ctx.R2 = Loads.Halfword(ctx.R5 + 28u);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                // Same packing, with offset 8 on top and offset 20 below.
                ctx.R2 = Loads.Word(ctx.R5 + 8u);
                ctx.R0 = Loads.Word(ctx.R5 + 20u);
                ctx.R2 = (ctx.R2 << 8);
                ctx.R0 = (ctx.R0 << 8);
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = (ctx.R0 << 16);
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R2 = (ctx.R2 << 16);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202CFC4u);
                ctx.R0 = 0x00004127u;
                Memory.Write32(ctx.R1, ctx.R0);
                // Joins offsets 32 (top) and 30 (bottom). The carry out of the shift is bit 16 of
                // a zero-extended halfword, so C ends up false.
                ctx.R0 = Loads.Halfword(ctx.R5 + 32u);
                ctx.R2 = Loads.Halfword(ctx.R5 + 30u);
                {
                    var ef = ctx.R0 << 16;
                    ctx.C = (ctx.R0 & 0x00010000u) != 0;
                    ctx.R0 = ef;
                }
                {
                    var ef = ctx.R0 | ctx.R2;
                    ctx.N = ((int)ef < 0);
                    ctx.Z = (ef == 0u);
                    ctx.R0 = ef;
                }
                Memory.Write32(ctx.R1, ctx.R0);
                // The last word sent is R6, which still holds the zero set before the first call.
                Memory.Write32(ctx.R1, ctx.R6);
                uint targetEg;
                {
                    // Pops R4 to R6 and the return address. A target equal to retTmp is a plain
                    // return. One inside this method's own range throws JumpError. Any other goes
                    // through IndirectJump and then TailJump, using the R14 read before the jump.
                    var ef = ctx.R13;
                    var eg = ef;
                    ctx.R4 = Memory.Read32(eg);
                    ctx.R5 = Memory.Read32(eg + 4u);
                    ctx.R6 = Memory.Read32(eg + 8u);
                    targetEg = Memory.Read32(eg + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(eg, 4, false);
                    ctx.R13 = ef + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(targetEg, (targetEg & 1u) != 0);
                    if ((targetEg & ~1u) != retTmp)
                    {
                        if ((targetEg & ~1u) >= (0x0202CEF2u & ~1u) && (targetEg & ~1u) < (0x0202CFC8u & ~1u))
                        {
                            throw Recomp.JumpError("FUN_0202CEF0", 0x0202CFB6u, targetEg);
                        }
                        {
                            var eh = ctx.R14;
                            Recomp.IndirectJump(ctx, targetEg);
                            Recomp.TailJump(ctx, eh, retTmp);
                        }
                    }
                }
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address so
                // execution continues in the state the return address names.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((targetEg & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Clears the word at 0x04000454 and sends three words from the structure at offset 24
            /// of the object in R0, followed by three derived constants. It then calls the function
            /// at offset 36 of the table whose pointer is the first word of the object at offset
            /// 28, passing that object in R0.
            /// </summary>
            public static void FUN_0202CFC8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202CFC8u);
                var retTmp = ctx.R14 & ~1u;
                // A pending resume at 0x0202CFFC skips the whole setup and the call and goes
                // straight to the epilogue loop.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202CFFCu))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CFC0u, 12, true) + CPUTiming.FetchCycles(0x0202CFE0u, 14, true);
                    Recomp.NoteBlock(ctx, 0x0202CFC8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0202CFC8u);
                    }
                    {
                        var ef = ctx.R13;
                        var eg = ef - 16u;
                        Memory.Write32(eg, ctx.R3);
                        Memory.Write32(eg + 4u, ctx.R4);
                        Memory.Write32(eg + 8u, ctx.R5);
                        Memory.Write32(eg + 12u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(eg, 4, true);
                        ctx.R13 = ef - 16u;
                    }
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D000u);
                    ctx.R1 = 0x04000454u;
                    ctx.R2 = 0u;
                    Memory.Write32(ctx.R1, ctx.R2);
                    // The words at offsets 36, 40 and 44 are all written to R1 + 28, in that
                    // order, so their order is the order they arrive.
                    ctx.R2 = Loads.Word(ctx.R0 + 24u);
                    ctx.R5 = Loads.Word(ctx.R2 + 44u);
                    ctx.R4 = Loads.Word(ctx.R2 + 40u);
                    ctx.R3 = Loads.Word(ctx.R2 + 36u);
                    ctx.R2 = ctx.R1;
                    ctx.R2 = ctx.R2 + 28u;
                    Memory.Write32(ctx.R2, ctx.R3);
                    Memory.Write32(ctx.R2, ctx.R4);
                    // R3 = 2 << 18 = 0x80000. R1 then moves up 0x18 to 0x0400046C, which receives
                    // 0x80000, then 0xFFF80000, then 0x80000 >> 7 = 0x1000.
                    ctx.R3 = 2u;
                    Memory.Write32(ctx.R2, ctx.R5);
                    ctx.R3 = (ctx.R3 << 18);
                    {
                        var tmpA = ctx.R1;
                        var tmpB = 0x18u;
                        var ef = tmpA + tmpB;
                        ctx.V = ((((tmpA ^ ef) & (tmpB ^ ef)) >> 31) != 0);
                        ctx.R1 = ef;
                    }
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D004u);
                    ctx.R2 = 0xfff80000u;
                    Memory.Write32(ctx.R1, ctx.R3);
                    Memory.Write32(ctx.R1, ctx.R2);
                    ctx.R2 = ctx.R3 >> 7;
                    Memory.Write32(ctx.R1, ctx.R2);
                    // R1 becomes 0x80000 >> 8 = 0x800 as the second argument. C takes bit 7 of R3,
                    // the last bit shifted out, which is zero here.
                    ctx.R0 = Loads.Word(ctx.R0 + 28u);
                    {
                        var ef = ctx.R3 >> 8;
                        ctx.N = ((int)ef < 0);
                        ctx.Z = (ef == 0u);
                        ctx.R1 = ef;
                    }
                    ctx.C = (ctx.R3 & 128u) != 0u;
                    // The call target is read through the object's first word: that word points to
                    // a table whose entry at offset 36 is the function. LookupFunc turns that
                    // address into the method to run.
                    ctx.R2 = Loads.Word(ctx.R0);
                    ctx.R2 = Loads.Word(ctx.R2 + 36u);
                    {
                        var ef = ctx.R2;
                        ctx.R14 = 0x0202CFFDu;
                        Scheduler.Cycles += CPUTiming.JumpCycles(ef, (ef & 1u) != 0u);
                    }
                    // This indirect call has no PushActiveCall around it. An unwinding callee
                    // still resumes at 0x0202CFFC through TryResumeAt.
                    ctx.R14 = 0x0202CFFDu;
                    Recomp.LookupFunc(ctx.R2)(ctx);
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x0202CFFCu)) return;
                    }
                }
                uint targetEg;
                // The epilogue runs in a loop. If the popped return address is 0x0202CFFC, the
                // point just after this method's own indirect call, the loop pops again from the
                // raised stack pointer. Any other address leaves through the plain return, the
                // range error or the tail jump.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CFE0u, 1, true);
                    {
                        var ef = ctx.R13;
                        var eg = ef;
                        ctx.R3 = Memory.Read32(eg);
                        ctx.R4 = Memory.Read32(eg + 4u);
                        ctx.R5 = Memory.Read32(eg + 8u);
                        targetEg = Memory.Read32(eg + 12u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(eg, 4, false);
                        ctx.R13 = ef + 16u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(targetEg, (targetEg & 1u) != 0);
                        if ((targetEg & ~1u) != retTmp)
                        {
                            if ((targetEg & ~1u) == (0x0202CFFCu & ~1u))
                            {
                                continue;
                            }
                            if ((targetEg & ~1u) >= (0x0202CFCAu & ~1u) && (targetEg & ~1u) < (0x0202D008u & ~1u))
                            {
                                throw Recomp.JumpError("FUN_0202CFC8", 0x0202CFFCu, targetEg);
                            }
                            {
                                var eh = ctx.R14;
                                Recomp.IndirectJump(ctx, targetEg);
                                Recomp.TailJump(ctx, eh, retTmp);
                            }
                        }
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((targetEg & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Runs FUN_0202B040 with R0 to R2 unchanged, then stores R2 at offset 24, the constant
            /// 0x020FAEF4 at offset 0 and R1 at offset 28 of the object in R0. The object pointer
            /// is returned in R0.
            /// </summary>
            public static void FUN_0202D008(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202D008u);
                var retTmp = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202D014u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D000u, 6, true);
                    Recomp.NoteBlock(ctx, 0x0202D008u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0202D008u);
                    }
                    {
                        var ef = ctx.R13;
                        var eg = ef - 16u;
                        Memory.Write32(eg, ctx.R4);
                        Memory.Write32(eg + 4u, ctx.R5);
                        Memory.Write32(eg + 8u, ctx.R6);
                        Memory.Write32(eg + 12u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(eg, 4, true);
                        ctx.R13 = ef - 16u;
                    }
                    ctx.R5 = ctx.R0;
                    ctx.R4 = ctx.R1;
                    {
                        // Copies R2 into R6 by adding zero, so N and Z follow R2 while C and V are
                        // false.
                        var ef = ctx.R2;
                        var eg = 0u;
                        var eh = ef + eg;
                        ctx.N = ((int)eh < 0);
                        ctx.Z = (eh == 0u);
                        ctx.C = (eh < ef);
                        ctx.V = ((((ef ^ eh) & (eg ^ eh)) >> 31) != 0);
                        ctx.R6 = eh;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B040u, true);
                    ctx.R14 = 0x0202D015u;
                    Recomp.PushActiveCall(0x0202D014u);
                    FUN_0202B040(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(0x0202D014u)) return;
                    }
                }
                // The three stores come after the call, so they overwrite anything left at offsets
                // 0, 24 and 28 during it.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D000u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D020u);
                ctx.R0 = 0x020FAEF4u;
                Memory.Write32(ctx.R5 + 24u, ctx.R6);
                Memory.Write32(ctx.R5, ctx.R0);
                Memory.Write32(ctx.R5 + 28u, ctx.R4);
                {
                    var ef = ctx.R5;
                    var eg = 0u;
                    var eh = ef + eg;
                    ctx.N = ((int)eh < 0);
                    ctx.Z = (eh == 0u);
                    ctx.C = (eh < ef);
                    ctx.V = ((((ef ^ eh) & (eg ^ eh)) >> 31) != 0);
                    ctx.R0 = eh;
                }
                uint targetEg;
                {
                    var ef = ctx.R13;
                    var eg = ef;
                    ctx.R4 = Memory.Read32(eg);
                    ctx.R5 = Memory.Read32(eg + 4u);
                    ctx.R6 = Memory.Read32(eg + 8u);
                    targetEg = Memory.Read32(eg + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(eg, 4, false);
                    ctx.R13 = ef + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(targetEg, (targetEg & 1u) != 0);
                    if ((targetEg & ~1u) != retTmp)
                    {
                        // Tests the range with one unsigned compare: subtracting the start makes
                        // lower addresses wrap to huge values. Example: 0x0202D000 − 0x0202D00A
                        // wraps to 0xFFFFFFF6, which is not below the span 0x1A, so it is not
                        // treated as an error.
                        if ((targetEg & ~1u) - (0x0202D00Au & ~1u) < (0x0202D024u & ~1u) - (0x0202D00Au & ~1u))
                        {
                            throw Recomp.JumpError("FUN_0202D008", 0x0202D01Eu, targetEg);
                        }
                        {
                            var eh = ctx.R14;
                            Recomp.IndirectJump(ctx, targetEg);
                            Recomp.TailJump(ctx, eh, retTmp);
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((targetEg & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Keeps R0 in R4, passes it to FUN_0202B05C and then to FUN_0205799C, and returns it
            /// in R0. Only R4 and R14 are pushed, so the frame is eight bytes.
            /// </summary>
            public static void FUN_0202D024(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202D024u);
                var retTmp = ctx.R14 & ~1u;
                // There are two resume labels, one after each call, so an unwound chain re-enters
                // after whichever call was interrupted.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0202D02Cu)) goto L_0202d02c;
                    if (Recomp.TakePendingResume(0x0202D032u)) goto L_0202d032;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D020u, 4, true);
                Recomp.NoteBlock(ctx, 0x0202D024u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202D024u);
                }
                {
                    var ef = ctx.R13;
                    var eg = ef - 8u;
                    Memory.Write32(eg, ctx.R4);
                    Memory.Write32(eg + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(eg, 2, true);
                    ctx.R13 = ef - 8u;
                }
                {
                    var ef = ctx.R0;
                    var eg = 0u;
                    var eh = ef + eg;
                    ctx.N = ((int)eh < 0);
                    ctx.Z = (eh == 0u);
                    ctx.C = (eh < ef);
                    ctx.V = ((((ef ^ eh) & (eg ^ eh)) >> 31) != 0);
                    ctx.R4 = eh;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
                ctx.R14 = 0x0202D02Du;
                Recomp.PushActiveCall(0x0202D02Cu);
                FUN_0202B05C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0202D02Cu)) return;
                }
            L_0202d02c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D020u, 3, true);
                {
                    // R0 is reloaded from R4 rather than assumed to survive the first call.
                    var ef = ctx.R4;
                    var eg = 0u;
                    var eh = ef + eg;
                    ctx.N = ((int)eh < 0);
                    ctx.Z = (eh == 0u);
                    ctx.C = (eh < ef);
                    ctx.V = ((((ef ^ eh) & (eg ^ eh)) >> 31) != 0);
                    ctx.R0 = eh;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x0202D033u;
                Recomp.PushActiveCall(0x0202D032u);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0202D032u)) return;
                }
            L_0202d032:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D020u, 2, true);
                {
                    // R4 supplies the return value again, so the caller gets back its own R0
                    // rather than what FUN_0205799C left there.
                    var ef = ctx.R4;
                    var eg = 0u;
                    var eh = ef + eg;
                    ctx.N = ((int)eh < 0);
                    ctx.Z = (eh == 0u);
                    ctx.C = (eh < ef);
                    ctx.V = ((((ef ^ eh) & (eg ^ eh)) >> 31) != 0);
                    ctx.R0 = eh;
                }
                // Pops R4 and the return address from the eight-byte frame. The same return,
                // range-error and tail-jump rules apply, with the range running from 0x0202D026 up
                // to 0x0202D036.
                uint targetEi;
                {
                    var eh = ctx.R13;
                    var ei = eh;
                    ctx.R4 = Memory.Read32(ei);
                    targetEi = Memory.Read32(ei + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ei, 2, false);
                    ctx.R13 = eh + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(targetEi, (targetEi & 1u) != 0);
                    if ((targetEi & ~1u) != retTmp)
                    {
                        if ((targetEi & ~1u) - (0x0202D026u & ~1u) < (0x0202D036u & ~1u) - (0x0202D026u & ~1u))
                        {
                            throw Recomp.JumpError("FUN_0202D024", 0x0202D034u, targetEi);
                        }
                        {
                            var ej = ctx.R14;
                            Recomp.IndirectJump(ctx, targetEi);
                            Recomp.TailJump(ctx, ej, retTmp);
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((targetEi & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Saves nothing and tail-jumps to the fixed address 0x0202716D, whose bit 0 is set.
            /// The arguments in R0 to R2 pass through unchanged.
            /// </summary>
            public static void FUN_0202D038(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202D038u);
                var retTmp = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D020u, 2, true);
                Recomp.NoteBlock(ctx, 0x0202D038u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202D038u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D03Cu);
                ctx.R3 = 0x0202716Du;
                {
                    var ef = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ef, (ef & 1u) != 0u);
                }
                // The jump counts as a return only when the target equals retTmp. Otherwise the
                // target is checked against this method's range and then run through IndirectJump
                // and TailJump, with R14 as the caller left it.
                if ((ctx.R3 & ~1u) != retTmp)
                {
                    if ((ctx.R3 & ~1u) - (0x0202D03Au & ~1u) < (0x0202D040u & ~1u) - (0x0202D03Au & ~1u))
                    {
                        throw Recomp.JumpError("FUN_0202D038", 0x0202D03Au, ctx.R3);
                    }
                    {
                        var ef = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R3);
                        Recomp.TailJump(ctx, ef, retTmp);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
