/*
 * Four Thumb routines run on a shared RecompContext. Each one charges Scheduler.Cycles per block,
 * runs due events, saves registers to the emulated stack and returns through an epilogue that
 * compares the return address with the caller's R14. FUN_0205DB04 scans a table of six-byte
 * records at 0x020E5D20 for a halfword key. On a match it calls two function pointers fetched
 * through the object in R0, then FUN_02030D38 and, if R2 is nonzero, FUN_020290D4, and returns the
 * record's first byte or 0xFFFFFFFF. FUN_0205DB90 calls FUN_02029164 and then updates two fields,
 * FUN_0205DBAC just returns, and FUN_0205DBB0 stores a pointer, sets one flag bit and may call
 * FUN_0205DBE4.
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
            /// Arguments: R0 is an object whose first word points to a function table, R1 goes to
            /// FUN_02030D38, R2 goes to FUN_020290D4, and R3 is the key compared with each record's
            /// halfword at offset 2. Returns byte 0 of the first record whose callbacks and
            /// FUN_02030D38 all give nonzero results, or 0xFFFFFFFF.
            /// </summary>
            public static void FUN_0205DB04(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205DB04u);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return address against it to choose between a normal return and an
                // indirect jump.
                var __retTarget = ctx.R14 & ~1u;
                // When an unwind is pending for one of this method's resume points, execution
                // jumps straight to that label and skips the prologue, so the frame and registers
                // are taken from ctx and memory as they stand.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB1Au)) goto __resume_0205DB1A;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB3Au)) goto __resume_0205DB3A;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB46u)) goto __resume_0205DB46;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB4Eu)) goto __resume_0205DB4E;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB62u)) goto __resume_0205DB62;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB66u)) goto __resume_0205DB66;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB68u)) goto __resume_0205DB68;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DB72u)) goto __resume_0205DB72;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB00u, 11, true);
                Recomp.NoteBlock(ctx, 0x0205DB04u);
                // Pending scheduler events run before the block's work once the cycle count
                // reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0205DB04u);
                }

                // push {r3-r7, lr}: six words are stored upward from SP-0x18, with R14 in the top
                // slot so the epilogue pops it last as the return address; SequentialSaving takes
                // off the saving for the burst transfer.
                var sp0 = ctx.R13;
                var sp1 = sp0 - 0x18u;
                Memory.Write32(sp1, ctx.R3);
                Memory.Write32(sp1 + 0x4u, ctx.R4);
                Memory.Write32(sp1 + 0x8u, ctx.R5);
                Memory.Write32(sp1 + 0xCu, ctx.R6);
                Memory.Write32(sp1 + 0x10u, ctx.R7);
                Memory.Write32(sp1 + 0x14u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 6, true);
                ctx.R13 = sp0 - 0x18;
                // Reserves 0x10 bytes of locals: [sp] holds the R0 object, [sp+4] R1, [sp+8] the
                // R3 key and [sp+0xC] the record count read from the word at 0x020E5B7C.
                ctx.R13 = ctx.R13 - 0x10u;
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205DB78u);
                ctx.R0 = 0x020E5B7Cu;
                Memory.Write32(ctx.R13 + 0x4u, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0);
                // R7 keeps the R2 argument across the calls; when it is zero, FUN_020290D4 is
                // skipped after a match.
                ctx.R7 = ctx.R2;
                Memory.Write32(ctx.R13 + 0x8u, ctx.R3);
                // R4 is the record index starting at 0; control goes to the loop test first, so a
                // count of zero never touches the table.
                ctx.R4 = 0x0u;
                Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB68u, true);
                goto __resume_0205DB68;
                __resume_0205DB1A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB00u, 3, true) + CPUTiming.FetchCycles(0x0205DB20u, 6, true);
                Recomp.NoteBlock(ctx, 0x0205DB1Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0205DB1Au);
                }

                // Record address = 0x020E5D20 + index * 6. For index 3 the product is 18, so R6 =
                // 0x020E5D32 and its key halfword is read at 0x020E5D34.
                ctx.R0 = 0x6u;
                ctx.R1 = ctx.R4;
                var product = ctx.R0 * ctx.R1;
                ctx.R1 = product;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205DB7Cu);
                ctx.R0 = 0x020E5D20u;
                ctx.R6 = ctx.R0 + ctx.R1;
                ctx.R1 = Loads.Halfword(ctx.R6 + 0x2u);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                var compareLhs = ctx.R1;
                var compareRhs = ctx.R0;
                var compareResult = compareLhs - compareRhs;
                ctx.Z = compareResult == 0;
                ctx.C = compareLhs >= compareRhs;
                // V follows ARM subtraction overflow: it is set when the operands' signs differ
                // and the result's sign differs from the left operand.
                ctx.V = (int)((compareLhs ^ compareRhs) & (compareLhs ^ compareResult)) < 0;
                // A key mismatch goes to the increment at 0x0205DB66 and on to the next record.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB66u, true);
                    goto __resume_0205DB66;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB20u, 7, true);
                // First callback: R0 = object, R1 = 0x52, R2 = record byte 1, R3 = record byte 4.
                // The target is the word at offset 0x2C of the table that the object's first word
                // points to.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R2 = Memory.Read8(ctx.R6 + 0x1u);
                ctx.R5 = Loads.Word(ctx.R0);
                ctx.R3 = Memory.Read8(ctx.R6 + 0x4u);
                ctx.R5 = Loads.Word(ctx.R5 + 0x2Cu);
                var immediate = 0x52u;
                ctx.N = (int)immediate < 0;
                ctx.Z = immediate == 0;
                ctx.R1 = immediate;
                var firstCallback = ctx.R5;
                // R14 holds the resume address with bit 0 set for Thumb state, so a callee
                // returning through it lands back at 0x0205DB3A.
                ctx.R14 = 0x0205DB3Bu;
                // Jump cost uses bit 0 of the target to tell a Thumb target from an ARM one.
                Scheduler.Cycles += CPUTiming.JumpCycles(firstCallback, (firstCallback & 1) != 0);
                ctx.R14 = 0x0205DB3Bu;
                // The target comes from memory, so LookupFunc resolves the emulated address to a
                // host method at run time.
                Recomp.LookupFunc(firstCallback)(ctx);
                // If the callee started an unwind, this method returns unless TryResumeAt accepts
                // this point, in which case execution continues at the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205DB3Au)) return;
                __resume_0205DB3A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB20u, 2, true);
                // Adding zero moves the result into R1 while setting flags; a zero result rejects
                // this record and the scan continues.
                var callResult = ctx.R0;
                var callZero = 0x0u;
                var callSum = callResult + callZero;
                ctx.N = (int)callSum < 0;
                ctx.Z = callSum == 0;
                ctx.C = callSum < callResult;
                ctx.V = (int)((callResult ^ callSum) & (callZero ^ callSum)) < 0;
                ctx.R1 = callSum;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB66u, true);
                    goto __resume_0205DB66;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB20u, 1, true) + CPUTiming.FetchCycles(0x0205DB40u, 3, true);
                // Second callback: R0 = object, R1 = the first callback's nonzero result, and the
                // target is the word at offset 0x20 of the same table.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 0x20u);
                var secondCallback = ctx.R2;
                ctx.R14 = 0x0205DB47u;
                Scheduler.Cycles += CPUTiming.JumpCycles(secondCallback, (secondCallback & 1) != 0);
                ctx.R14 = 0x0205DB47u;
                Recomp.LookupFunc(secondCallback)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205DB46u)) return;
                __resume_0205DB46:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB40u, 4, true);
                // FUN_02030D38 receives the second callback's R0, R1 = the method's original R1
                // from [sp+4], and R2 = 0x020FF920, read as a literal from 0x0205DB80.
                ctx.R1 = Loads.Word(ctx.R13 + 0x4u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205DB80u);
                ctx.R2 = 0x020FF920u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030D38u, false);
                ctx.R14 = 0x0205DB4Fu;
                Recomp.PushActiveCall(0x0205DB4Eu);
                Funcs.FUN_02030D38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205DB4Eu)) return;
                __resume_0205DB4E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB40u, 2, true);
                // A zero result from FUN_02030D38 also rejects the record and moves on to the next
                // index.
                var lookupResult = ctx.R0;
                ctx.Z = lookupResult == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB66u, true);
                    goto __resume_0205DB66;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB40u, 2, true);
                // With a nonzero R7, FUN_020290D4 is called with R0 = R7 and three fixed addresses
                // in R1–R3. With R7 zero only the branch cost is charged and the call is skipped.
                var countValue = ctx.R7;
                var countZero = 0x0u;
                var countDiff = countValue - countZero;
                ctx.N = (int)countDiff < 0;
                ctx.Z = countDiff == 0;
                ctx.C = countValue >= countZero;
                ctx.V = (int)((countValue ^ countZero) & (countValue ^ countDiff)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB62u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB40u, 5, true) + CPUTiming.FetchCycles(0x0205DB60u, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205DB84u);
                    ctx.R1 = 0x020FF93Cu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205DB88u);
                    ctx.R2 = 0x020FF9A4u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205DB8Cu);
                    ctx.R3 = 0x020FF970u;
                    var argumentValue = ctx.R7;
                    var argumentZero = 0x0u;
                    var argumentSum = argumentValue + argumentZero;
                    ctx.N = (int)argumentSum < 0;
                    ctx.Z = argumentSum == 0;
                    ctx.C = argumentSum < argumentValue;
                    ctx.V = (int)((argumentValue ^ argumentSum) & (argumentZero ^ argumentSum)) < 0;
                    ctx.R0 = argumentSum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
                    ctx.R14 = 0x0205DB63u;
                    Recomp.PushActiveCall(0x0205DB62u);
                    Funcs.FUN_020290D4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205DB62u)) return;
                }

                __resume_0205DB62:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB60u, 2, true);
                // Success result: byte 0 of the matched record, returned through the shared
                // epilogue.
                ctx.R0 = Memory.Read8(ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB72u, true);
                goto __resume_0205DB72;
                __resume_0205DB66:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB60u, 1, true);
                // Advances to the next six-byte record.
                ctx.R4 = ctx.R4 + 1u;
                __resume_0205DB68:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB60u, 3, true);
                // The count is reloaded from [sp+0xC] on each pass because R0 is overwritten
                // inside the body.
                ctx.R0 = Loads.Word(ctx.R13 + 0xCu);
                var loopIndex = ctx.R4;
                var loopLimit = ctx.R0;
                var loopDiff = loopIndex - loopLimit;
                ctx.N = (int)loopDiff < 0;
                ctx.C = loopIndex >= loopLimit;
                ctx.V = (int)((loopIndex ^ loopLimit) & (loopIndex ^ loopDiff)) < 0;
                // N != V is the signed less-than condition, so the scan runs while index < count
                // as signed integers. A count of 0, or one with bit 31 set, ends it at once.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DB1Au, true);
                    goto __resume_0205DB1A;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB60u, 2, true);
                // No record was accepted: R0 = ~0 = 0xFFFFFFFF, with N set and Z cleared as MVN
                // does.
                ctx.R0 = 0x0u;
                var allOnes = ~ctx.R0;
                ctx.N = (int)allOnes < 0;
                ctx.Z = allOnes == 0;
                ctx.R0 = allOnes;
                __resume_0205DB72:;
                uint returnAddress;
                // Epilogue: drops the locals and pops R3–R7 and the saved return address. A popped
                // 0x0205DB72 runs the epilogue again, and the addresses of the other listed labels
                // re-enter the body.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205DB60u, 2, true);
                    ctx.R13 = ctx.R13 + 0x10u;
                    var frame = ctx.R13;
                    var tmp18 = frame;
                    var tmp19 = Memory.Read32(tmp18);
                    ctx.R3 = tmp19;
                    var tmp20 = tmp18 + 4u;
                    var tmp21 = Memory.Read32(tmp20);
                    ctx.R4 = tmp21;
                    var tmp22 = tmp20 + 4u;
                    var tmp23 = Memory.Read32(tmp22);
                    ctx.R5 = tmp23;
                    var tmp24 = tmp22 + 4u;
                    var tmp25 = Memory.Read32(tmp24);
                    ctx.R6 = tmp25;
                    var tmp26 = tmp24 + 4u;
                    var tmp27 = Memory.Read32(tmp26);
                    ctx.R7 = tmp27;
                    var tmp28 = tmp26 + 4u;
                    var tmp29 = Memory.Read32(tmp28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                    ctx.R13 = frame + 0x18u;
                    returnAddress = tmp29;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                    // In the usual case the popped address equals the entry's R14, so the method
                    // returns normally.
                    if ((returnAddress & ~1u) == __retTarget) goto __retLabel;
                    switch (returnAddress & ~1u)
                    {
                        case 0x0205DB1Au: goto __resume_0205DB1A;
                        case 0x0205DB3Au: goto __resume_0205DB3A;
                        case 0x0205DB46u: goto __resume_0205DB46;
                        case 0x0205DB62u: goto __resume_0205DB62;
                        case 0x0205DB66u: goto __resume_0205DB66;
                        case 0x0205DB68u: goto __resume_0205DB68;
                        case 0x0205DB72u: continue;
                    }

                    break;
                } while (true);

                // A return address inside this method's body or its literal words
                // (0x0205DB78–0x0205DB8C) that is not a listed label cannot be continued, so
                // JumpError is raised.
                if ((returnAddress & ~1u) >= 0x0205DB06u && (returnAddress & ~1u) <= 0x0205DB8Fu)
                {
                    throw Recomp.JumpError("FUN_0205DB04", 0x0205DB74u, returnAddress);
                }

                // Any other address leaves the method: IndirectJump continues at the popped
                // address, then TailJump is given the saved R14 and __retTarget.
                var __saveLR = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, __saveLR, __retTarget);
                // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address when
                // returning.
                __retLabel:
                ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (((returnAddress & 1) & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// R0 is an object and R1 a second object. After FUN_02029164 runs on R0 + 0x30, the
            /// word at R1 + 4 is copied to R0 + 0x4C and bit 1 of the halfword at R0 + 4 is
            /// cleared. R4 and R5 carry R0 and R1 across the call.
            /// </summary>
            public static void FUN_0205DB90(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205DB90u);
                var __retTarget = ctx.R14 & ~1u;
                // The whole prologue and the call sit inside this block. Resuming at 0x0205DB9C
                // therefore skips straight to the code after the call, using R4, R5 and the saved
                // frame already in ctx and memory.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0205DB9Cu))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DB80u, 6, true);
                    Recomp.NoteBlock(ctx, 0x0205DB90u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0205DB90u);
                    }

                    var sp2 = ctx.R13;
                    var sp3 = sp2 - 0x10u;
                    Memory.Write32(sp3, ctx.R3);
                    Memory.Write32(sp3 + 0x4u, ctx.R4);
                    Memory.Write32(sp3 + 0x8u, ctx.R5);
                    Memory.Write32(sp3 + 0xCu, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp3, 4, true);
                    ctx.R13 = sp2 - 0x10;
                    ctx.R4 = ctx.R0;
                    ctx.R5 = ctx.R1;
                    // R0 becomes the address of the field at offset 0x30, which is the argument of
                    // FUN_02029164.
                    var baseAddress = ctx.R0;
                    var fieldOffset = 0x30u;
                    var fieldAddress = baseAddress + fieldOffset;
                    ctx.N = (int)fieldAddress < 0;
                    ctx.Z = fieldAddress == 0;
                    ctx.C = fieldAddress < baseAddress;
                    ctx.V = (int)((baseAddress ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
                    ctx.R0 = fieldAddress;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                    ctx.R14 = 0x0205DB9Du;
                    Recomp.PushActiveCall(0x0205DB9Cu);
                    Funcs.FUN_02029164(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205DB9Cu)) return;
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205DB80u, 2, true) + CPUTiming.FetchCycles(0x0205DBA0u, 5, true);
                ctx.R0 = Loads.Word(ctx.R5 + 0x4u);
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x4u);
                Memory.Write32(ctx.R4 + 0x4Cu, ctx.R0);
                // BIC with 2 clears only bit 1, so a halfword of 0x0007 becomes 0x0005. The result
                // is stored back as 16 bits.
                ctx.R0 = 0x2u;
                var maskedFlags = ctx.R1 & ~ctx.R0;
                ctx.N = (int)maskedFlags < 0;
                ctx.Z = maskedFlags == 0;
                ctx.R1 = maskedFlags;
                Memory.Write16(ctx.R4 + 0x4u, (ushort)ctx.R1);
                // pop {r3-r5, pc}: the fourth word is the return address.
                var sp4 = ctx.R13;
                var tmp30 = sp4;
                var tmp31 = Memory.Read32(tmp30);
                ctx.R3 = tmp31;
                var tmp32 = tmp30 + 4u;
                var tmp33 = Memory.Read32(tmp32);
                ctx.R4 = tmp33;
                var tmp34 = tmp32 + 4u;
                var tmp35 = Memory.Read32(tmp34);
                ctx.R5 = tmp35;
                var tmp36 = tmp34 + 4u;
                var tmp37 = Memory.Read32(tmp36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4, 4, false);
                ctx.R13 = sp4 + 0x10;
                var returnAddress = tmp37;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // A return address that differs from the entry's R14 and falls within
                // 0x0205DB92–0x0205DBA9 raises JumpError. Any other address goes through
                // IndirectJump and TailJump.
                if ((returnAddress & ~1u) != __retTarget)
                {
                    if ((returnAddress & ~1u) >= 0x0205DB92u && (returnAddress & ~1u) <= 0x0205DBA9u)
                    {
                        throw Recomp.JumpError("FUN_0205DB90", 0x0205DBA8u, returnAddress);
                    }

                    var __saveLR = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, __saveLR, __retTarget);
                }

                ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (((returnAddress & 1) & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// Returns at once: no registers or memory change, only cycle accounting, event
            /// handling and the Thumb-bit update from R14.
            /// </summary>
            public static void FUN_0205DBAC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205DBACu);
                var __retTarget = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DBA0u, 1, true);
                Recomp.NoteBlock(ctx, 0x0205DBACu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0205DBACu);
                }

                // The return address is R14 as read after event handling; it is compared with
                // __retTarget, which was taken at entry.
                var returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != __retTarget)
                {
                    var __saveLR = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, __saveLR, __retTarget);
                }

                ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1) & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// R0 is an object, R1 a pointer stored at R0 + 0x68, and R2 a flag. Bit 6 of the
            /// halfword at R0 + 0x94 is set when R2 is nonzero and cleared when it is zero. If the
            /// stored pointer is nonzero, FUN_0205DBE4 is called with R0 and R1 = 0.
            /// </summary>
            public static void FUN_0205DBB0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205DBB0u);
                var __retTarget = ctx.R14 & ~1u;
                // Resuming at 0x0205DBBC re-enters after the flag is chosen, using R3 as it stands
                // in ctx; resuming at 0x0205DBE2 goes straight to the epilogue.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DBBCu)) goto __resume_0205DBBC;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205DBE2u)) goto __resume_0205DBE2;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DBA0u, 5, true);
                Recomp.NoteBlock(ctx, 0x0205DBB0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0205DBB0u);
                }

                var sp5 = ctx.R13;
                var sp6 = sp5 - 0x8u;
                Memory.Write32(sp6, ctx.R3);
                Memory.Write32(sp6 + 0x4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp6, 2, true);
                ctx.R13 = sp5 - 0x8;
                // R3 defaults to 1 and is zeroed only when R2 is zero, which turns any nonzero R2
                // into 1.
                ctx.R3 = 0x1u;
                // The later nonzero check reloads this pointer from R0 + 0x68, because R1 is
                // reused for the bit work.
                Memory.Write32(ctx.R0 + 0x68u, ctx.R1);
                var enableArgument = ctx.R2;
                ctx.Z = enableArgument == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DBBCu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DBA0u, 1, true);
                    ctx.R3 = 0x0u;
                }

                __resume_0205DBBC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DBA0u, 2, true) + CPUTiming.FetchCycles(0x0205DBC0u, 14, true);
                ctx.R1 = ctx.R0;
                // The halfword address R0 + 0x94 is rebuilt in R1 before both the read and the
                // write.
                ctx.R1 = ctx.R1 + 0x94u;
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.R1 = 0x40u;
                // Clears bit 6 (0x40) before the new value is inserted.
                ctx.R2 = ctx.R2 & ~ctx.R1;
                // The shifts isolate bit 0 of R3 and move it to bit 6. Shifting left then right by
                // 16 keeps the low halfword, <<31 keeps only bit 0 at bit 31, and the logical >>25
                // lands it at bit 6. R3 = 1 gives 0x80000000 and then 0x40; R3 = 0 gives 0.
                ctx.R1 = ctx.R3 << 0x10;
                ctx.R1 = ctx.R1 >> 0x10;
                ctx.R1 = ctx.R1 << 0x1F;
                ctx.R1 = ctx.R1 >> 0x19;
                ctx.R2 = ctx.R2 | ctx.R1;
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 0x94u;
                // Only 16 bits are stored, so the upper half of R2 is dropped.
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                ctx.R1 = Loads.Word(ctx.R0 + 0x68u);
                var targetPointer = ctx.R1;
                var pointerZero = 0x0u;
                var pointerDiff = targetPointer - pointerZero;
                ctx.N = (int)pointerDiff < 0;
                ctx.Z = pointerDiff == 0;
                ctx.C = targetPointer >= pointerZero;
                ctx.V = (int)((targetPointer ^ pointerZero) & (targetPointer ^ pointerDiff)) < 0;
                // With a zero pointer only the branch cost to 0x0205DBE2 is charged. Otherwise
                // MOVS sets R1 = 0 and FUN_0205DBE4 receives R0 unchanged.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DBE2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205DBC0u, 2, true) + CPUTiming.FetchCycles(0x0205DBE0u, 1, true);
                    var cleared = 0x0u;
                    ctx.N = (int)cleared < 0;
                    ctx.Z = cleared == 0;
                    ctx.R1 = cleared;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DBE4u, true);
                    ctx.R14 = 0x0205DBE3u;
                    Recomp.PushActiveCall(0x0205DBE2u);
                    Funcs.FUN_0205DBE4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205DBE2u)) return;
                }

                __resume_0205DBE2:;
                uint returnAddress;
                // pop {r3, pc}: R3 and the return address come back from the two-word frame. A
                // popped 0x0205DBE2 repeats the epilogue, and 0x0205DBBC re-enters the bit update.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205DBE0u, 1, true);
                    var sp7 = ctx.R13;
                    var tmp38 = sp7;
                    var tmp39 = Memory.Read32(tmp38);
                    ctx.R3 = tmp39;
                    var tmp40 = tmp38 + 4u;
                    var tmp41 = Memory.Read32(tmp40);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp7, 2, false);
                    ctx.R13 = sp7 + 0x8;
                    returnAddress = tmp41;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                    if ((returnAddress & ~1u) == __retTarget) goto __retLabel;
                    switch (returnAddress & ~1u)
                    {
                        case 0x0205DBBCu: goto __resume_0205DBBC;
                        case 0x0205DBE2u: continue;
                    }

                    break;
                } while (true);

                // An address in 0x0205DBB2–0x0205DBE3 that is not one of the listed labels raises
                // JumpError instead of jumping back into this method.
                if ((returnAddress & ~1u) >= 0x0205DBB2u && (returnAddress & ~1u) <= 0x0205DBE3u)
                {
                    throw Recomp.JumpError("FUN_0205DBB0", 0x0205DBE2u, returnAddress);
                }

                var __saveLR = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, __saveLR, __retTarget);
                __retLabel:
                ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (((returnAddress & 1) & 1) << 5)), 0xFF);
            }
        }
    }
}
