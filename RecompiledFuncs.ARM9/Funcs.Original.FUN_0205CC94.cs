/*
 * Runs one guest CPU routine on the register context ctx and charges guest cycles to Scheduler as
 * it goes. R0 points to a zero-terminated array of words, and R1 and R2 carry two more inputs. If
 * the word at 34809096 is nonzero on entry, the routine returns 0xFFFFFFFF at once. Otherwise it
 * measures each entry through FUN_0205C798, keeping the count and the largest signed result,
 * adjusts four words of a record 96 bytes past the pointer stored at 35250668, and hands the
 * entries to FUN_0205CC04, FUN_0205CC20 and FUN_0205CC74. It then fills a block at 35250752 and
 * polls FUN_0205C97C, returning the local at stack offset 48, which starts as the incoming R2 and
 * may be updated by that call or forced to 0xFFFFFFFF.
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
            /// All inputs and outputs pass through ctx: R0 to R2 are arguments, R0 holds the result
            /// on return, and R3 to R7 and R13 are restored to their entry values by the shared
            /// epilogue at direct27.
            /// </summary>
            public static void FUN_0205CC94(RecompContext ctx)
            {
                // Records entry with the same constant that the per-block NoteBlock and
                // HandleEvents calls below use for the first block.
                Recomp.NoteEntry(33934484u);
                // The caller's return address with the low bit cleared; the epilogue compares the
                // popped R14 against it to tell an ordinary return from a jump elsewhere.
                uint returnAddress = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume tests one call site or loop
                // head and the first match jumps straight to its label. That skips the prologue,
                // so the registers and stack frame already in ctx are used as they stand. If
                // nothing matches, execution falls through to the normal start.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33934508u)) goto direct0;
                    if (Recomp.TakePendingResume(33934524u)) goto direct1;
                    if (Recomp.TakePendingResume(33934550u)) goto direct2;
                    if (Recomp.TakePendingResume(33934556u)) goto direct3;
                    if (Recomp.TakePendingResume(33934562u)) goto direct4;
                    if (Recomp.TakePendingResume(33934574u)) goto direct5;
                    if (Recomp.TakePendingResume(33934590u)) goto direct6;
                    if (Recomp.TakePendingResume(33934600u)) goto direct7;
                    if (Recomp.TakePendingResume(33934682u)) goto direct8;
                    if (Recomp.TakePendingResume(33934686u)) goto direct9;
                    if (Recomp.TakePendingResume(33934716u)) goto direct10;
                    if (Recomp.TakePendingResume(33934724u)) goto direct11;
                    if (Recomp.TakePendingResume(33934726u)) goto direct12;
                    if (Recomp.TakePendingResume(33934734u)) goto direct13;
                    if (Recomp.TakePendingResume(33934744u)) goto direct14;
                    if (Recomp.TakePendingResume(33934750u)) goto direct15;
                    if (Recomp.TakePendingResume(33934812u)) goto direct16;
                    if (Recomp.TakePendingResume(33934836u)) goto direct17;
                    if (Recomp.TakePendingResume(33934854u)) goto direct18;
                    if (Recomp.TakePendingResume(33934858u)) goto direct19;
                    if (Recomp.TakePendingResume(33934872u)) goto direct20;
                    if (Recomp.TakePendingResume(33934874u)) goto direct21;
                    if (Recomp.TakePendingResume(33934878u)) goto direct22;
                    if (Recomp.TakePendingResume(33934898u)) goto direct23;
                    if (Recomp.TakePendingResume(33934908u)) goto direct24;
                    if (Recomp.TakePendingResume(33934932u)) goto direct25;
                    if (Recomp.TakePendingResume(33934938u)) goto direct26;
                    if (Recomp.TakePendingResume(33934940u)) goto direct27;
                }

                // Charges the fetch cost of the opening instructions before any of them run.
                Scheduler.Cycles += CPUTiming.FetchCycles(33934464u, 6, true) + CPUTiming.FetchCycles(33934496u, 3, true);
                Recomp.NoteBlock(ctx, 33934484u);
                // Event checks sit only at block starts and loop heads, so long loops still hand
                // control to due scheduler events.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33934484u);
                {
                    // Pushes R3 to R7 and R14 as six words below the stack pointer, with R3 lowest
                    // and R14 highest. For example, sp 0x1000 puts R3 at 0xFE8 and R14 at 0xFFC.
                    // The epilogue pops them in the same layout.
                    uint sp = ctx.R13;
                    uint frame = sp - 24u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4u, ctx.R4);
                    Memory.Write32(frame + 8u, ctx.R5);
                    Memory.Write32(frame + 12u, ctx.R6);
                    Memory.Write32(frame + 16u, ctx.R7);
                    Memory.Write32(frame + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                    ctx.R13 = sp - 24u;
                }
                // Reserves 56 bytes of locals. Offsets 0, 4 and 8 are outgoing stack arguments, 12
                // and 16 hold incoming R1 and R2, 20 and 24 are two 16-bit values, 28 a handle, 32
                // an index, 36 a sum, 40 a byte offset, 44 and 46 halfwords, 48 the result and 52
                // a count.
                ctx.R13 = ctx.R13 - 56u;
                // R7 keeps the entry array pointer until the block setup after the second loop
                // reuses it.
                ctx.R7 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934944u);
                ctx.R0 = 34809096u;
                Memory.Write32(ctx.R13 + 12u, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R13 + 16u, ctx.R2);
                {
                    // Compares the word at 34809096 with zero; only Z is used, and a zero value is
                    // the case that does the work.
                    uint λaddend = ctx.R0;
                    uint λ2 = 0u;
                    uint λresult = λaddend - λ2;
                    ctx.Z = λresult == 0u;
                    ctx.C = λaddend >= λ2;
                    ctx.V = ((int)((λaddend ^ λ2) & (λaddend ^ λresult)) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934508u, true);
                    goto direct0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33934496u, 3, true);
                ctx.R0 = 0u;
                {
                    // Bitwise NOT of 0 gives 0xFFFFFFFF, the result returned when the word at
                    // 34809096 is nonzero. The jump goes straight to the epilogue with no helper
                    // called.
                    uint λresult = ~ctx.R0;
                    ctx.N = ((int)λresult < 0);
                    ctx.Z = (λresult == 0u);
                    ctx.R0 = λresult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33934940u, true);
                goto direct27;

            direct0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934496u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934948u);
                ctx.R0 = 35250668u;
                // R4 becomes the record pointer, 96 bytes past the stored pointer. Its fields at
                // offsets 24 to 36 are adjusted later.
                ctx.R4 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934952u);
                ctx.R0 = 34741492u;
                {
                    uint λaddend = ctx.R4;
                    uint λ2 = 96u;
                    uint λresult = λaddend + λ2;
                    ctx.N = ((int)λresult < 0);
                    ctx.Z = (λresult == 0u);
                    ctx.C = λresult < λaddend;
                    ctx.V = ((int)((λaddend ^ λresult) & (λ2 ^ λresult)) < 0);
                    ctx.R4 = λresult;
                }
                // The word at offset 28 of 34741492 is kept at sp+28 and reloaded as R0 for most
                // helper calls that follow.
                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                Memory.Write32(ctx.R13 + 28u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33931588u, true);
                // Each direct call sets R14 to its call site plus one, wraps the call in
                // PushActiveCall and PopActiveCall, and resumes at the next label.
                ctx.R14 = 33934525u;
                Recomp.PushActiveCall(33934524u);
                Funcs.FUN_0205C144(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not accept this call site, the
                // method returns immediately without running its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934524u)) return;

            direct1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934496u, 2, true) + CPUTiming.FetchCycles(33934528u, 11, true);
                // R6 keeps the value returned by FUN_0205C144. Both loops multiply it by the entry
                // count.
                ctx.R6 = ctx.R0;
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
                // Copies the incoming R2 into sp+48, the slot later passed by address to
                // FUN_0205C97C and finally returned.
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                ctx.R5 = 0u;
                Memory.Write32(ctx.R13 + 48u, ctx.R0);
                // The two 16-bit values start at 240 (sp+20) and 134 (sp+24) and are reduced later
                // by the widest entry and the total step.
                ctx.R0 = 240u;
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = 134u;
                Memory.Write32(ctx.R13 + 24u, ctx.R0);
                Memory.Write32(ctx.R13 + 52u, ctx.R5);
                // R0 = 0 enters the loop test with entry index 0.
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33934574u, true);
                goto direct5;

            direct2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934528u, 3, true);
                Recomp.NoteBlock(ctx, 33934550u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33934550u);
                // R0 is the handle and R1 is the nonzero entry loaded by the loop test.
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33933208u, true);
                ctx.R14 = 33934557u;
                Recomp.PushActiveCall(33934556u);
                Funcs.FUN_0205C798(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934556u)) return;

            direct3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934528u, 2, true);
                {
                    // Signed compare of the running maximum R5 with the measured value in R0. When
                    // R5 is less, R5 takes R0. For example, R5 = 50 and R0 = 72 gives 72, while R0
                    // = -3 leaves 50. Because R5 starts at 0, negative results never raise it.
                    uint λa = ctx.R5;
                    uint λb = ctx.R0;
                    uint λ = λa - λb;
                    ctx.N = ((int)λ < 0);
                    ctx.V = ((int)((λa ^ λb) & (λa ^ λ)) < 0);
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934562u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33934560u, 1, true);
                    ctx.R5 = ctx.R0;
                }

            direct4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934560u, 6, true);
                // Adds R6 to the sum at sp+36 and increments the count at sp+52. R0 leaves with
                // the new count as the next index.
                ctx.R0 = Loads.Word(ctx.R13 + 36u);
                ctx.R0 = ctx.R0 + ctx.R6;
                Memory.Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R13 + 52u, ctx.R0);

            direct5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934560u, 4, true);
                // Turns the index into a byte offset; index 3 reads the word at R7+12.
                ctx.R0 = ctx.R0 << 2;
                ctx.R1 = Loads.Word(ctx.R7 + ctx.R0);
                {
                    uint λresult = ctx.R1;
                    uint λsubtrahend = 0u;
                    uint λdifference = λresult - λsubtrahend;
                    ctx.N = ((int)λdifference < 0);
                    ctx.Z = (λdifference == 0u);
                    ctx.C = λresult >= λsubtrahend;
                    ctx.V = ((int)((λresult ^ λsubtrahend) & (λresult ^ λdifference)) < 0);
                }
                // A nonzero entry runs the loop body again; the first zero word ends the loop.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934550u, true);
                    goto direct2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33934560u, 4, true);
                {
                    // Sets R0 to R4 and R1 to 0 as arguments. Adding zero always clears C and V,
                    // and N and Z come from the 0 placed in R1.
                    uint augend = ctx.R4;
                    uint addend = 0u;
                    uint result = augend + addend;
                    ctx.C = result < augend;
                    ctx.V = ((int)((augend ^ result) & (addend ^ result)) < 0);
                    ctx.R0 = result;
                    uint flagResult = 0u;
                    ctx.N = ((int)flagResult < 0);
                    ctx.Z = (flagResult == 0u);
                    ctx.R1 = flagResult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 33934591u;
                Recomp.PushActiveCall(33934590u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934590u)) return;

            direct6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934560u, 1, true) + CPUTiming.FetchCycles(33934592u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934956u);
                // Arguments for FUN_01FF9A60: R0 is the constant 34490240, R1 the record pointer,
                // R2 the value 48.
                ctx.R0 = 34490240u;
                {
                    uint augend = ctx.R4;
                    uint addend = 0u;
                    uint result = augend + addend;
                    ctx.C = result < augend;
                    ctx.V = ((int)((augend ^ result) & (addend ^ result)) < 0);
                    ctx.R1 = result;
                    uint flagResult = 48u;
                    ctx.N = ((int)flagResult < 0);
                    ctx.Z = (flagResult == 0u);
                    ctx.R2 = flagResult;
                }
                // This call is charged a fixed 2 cycles instead of a JumpCycles lookup.
                Scheduler.Cycles += 2L;
                ctx.R14 = 33934601u;
                Recomp.PushActiveCall(33934600u);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934600u)) return;

            direct7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934592u, 12, true) + CPUTiming.FetchCycles(33934624u, 16, true) + CPUTiming.FetchCycles(33934656u, 13, true);
                // Moves the widest measure R5 from offset 24 of the record to offset 32: the first
                // is reduced by R5 and the second increased by it.
                ctx.R0 = Loads.Word(ctx.R4 + 24u);
                ctx.R0 = ctx.R0 - ctx.R5;
                Memory.Write32(ctx.R4 + 24u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 32u);
                ctx.R0 = ctx.R0 + ctx.R5;
                Memory.Write32(ctx.R4 + 32u, ctx.R0);
                // Sign-extends the low 16 bits of R5 and subtracts it from the value at sp+20,
                // then sign-extends the difference. For example, 240 - 100 = 140, and R5 = 300
                // gives -60, stored as 0xFFFFFFC4.
                ctx.R0 = ctx.R5 << 16;
                ctx.R1 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = Loads.Word(ctx.R13 + 20u);
                ctx.R2 = Loads.Word(ctx.R4 + 28u);
                ctx.R0 = ctx.R0 - ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                // Subtracts R6 times the count from record offset 28. The same product is added to
                // offset 36 just after.
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R6 * ctx.R1;
                ctx.R0 = ctx.R2 - ctx.R1;
                Memory.Write32(ctx.R4 + 28u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                ctx.R2 = Loads.Word(ctx.R4 + 36u);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R6 * ctx.R1;
                ctx.R0 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R4 + 36u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R6 * ctx.R1;
                // Subtracts the sign-extended product from the value at sp+24. For example, R6 =
                // 16 and a count of 3 give 48, so 134 becomes 86.
                ctx.R0 = ctx.R1 << 16;
                ctx.R1 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                ctx.R0 = ctx.R0 - ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                // The second loop's index at sp+32 starts at 1 because entry 0 goes separately to
                // FUN_0205CC20.
                ctx.R1 = 1u;
                Memory.Write32(ctx.R13 + 24u, ctx.R0);
                Memory.Write32(ctx.R13 + 32u, ctx.R1);
                {
                    uint augend = ctx.R4;
                    uint addend = 0u;
                    uint result = augend + addend;
                    ctx.C = result < augend;
                    ctx.V = ((int)((augend ^ result) & (addend ^ result)) < 0);
                    ctx.R0 = result;
                    // Sets R0 to the record pointer and R1 to 1 for FUN_0206A638, with flags set
                    // as in the earlier call that passed 0.
                    uint flagResult = 1u;
                    ctx.N = ((int)flagResult < 0);
                    ctx.Z = (flagResult == 0u);
                    ctx.R1 = flagResult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 33934683u;
                Recomp.PushActiveCall(33934682u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934682u)) return;

            direct8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934656u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33934687u;
                Recomp.PushActiveCall(33934686u);
                // Called with whatever R0 to R3 hold after the previous call.
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934686u)) return;

            direct9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934656u, 1, true) + CPUTiming.FetchCycles(33934688u, 14, true);
                // Builds the seven arguments for FUN_0205CC04. The stack holds the count's low 16
                // bits, the index 1 from sp+32, and 0. R0 is the handle, R1 and R2 are the two
                // 16-bit values, and R3 comes from R5.
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                ctx.R3 = ctx.R5 << 16;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 32u);
                ctx.R1 = Loads.Word(ctx.R13 + 20u);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                ctx.R2 = Loads.Word(ctx.R13 + 24u);
                {
                    // R3 becomes the low half of R5, zero-extended; R5 = 0x00010040 gives 0x40.
                    uint λresult = ctx.R3 >> 16;
                    ctx.N = ((int)λresult < 0);
                    ctx.Z = (λresult == 0u);
                    ctx.C = (ctx.R3 & 0x8000u) != 0u;
                    ctx.R3 = λresult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33934340u, true);
                ctx.R14 = 33934717u;
                Recomp.PushActiveCall(33934716u);
                Funcs.FUN_0205CC04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934716u)) return;

            direct10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934688u, 2, true) + CPUTiming.FetchCycles(33934720u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                // R1 is entry 0 of the array, the element the second loop skips.
                ctx.R1 = Loads.Word(ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(33934368u, true);
                ctx.R14 = 33934725u;
                Recomp.PushActiveCall(33934724u);
                Funcs.FUN_0205CC20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934724u)) return;

            direct11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934720u, 1, true);
                // Enters the second loop at its test, so the body runs only while entries from
                // index 1 on are nonzero.
                Scheduler.Cycles += CPUTiming.JumpCycles(33934750u, true);
                goto direct15;

            direct12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934720u, 4, true);
                Recomp.NoteBlock(ctx, 33934726u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33934726u);
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934960u);
                // The first FUN_0205CC74 call for each entry passes this constant as R1.
                ctx.R1 = 34603712u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33934452u, true);
                ctx.R14 = 33934735u;
                Recomp.PushActiveCall(33934734u);
                Funcs.FUN_0205CC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934734u)) return;

            direct13:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934720u, 5, true);
                // Reloads the byte offset that the loop test stored at sp+40, because R1 was
                // overwritten for the first call.
                ctx.R1 = Loads.Word(ctx.R13 + 40u);
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                ctx.R1 = Loads.Word(ctx.R7 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33934452u, true);
                ctx.R14 = 33934745u;
                Recomp.PushActiveCall(33934744u);
                Funcs.FUN_0205CC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934744u)) return;

            direct14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934720u, 3, true);
                // Advances the second loop's index at sp+32.
                ctx.R0 = Loads.Word(ctx.R13 + 32u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R13 + 32u, ctx.R0);

            direct15:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934720u, 1, true) + CPUTiming.FetchCycles(33934752u, 5, true);
                // Stores index × 4 at sp+40 before loading the entry, so the body can find the
                // same element again.
                ctx.R0 = Loads.Word(ctx.R13 + 32u);
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
                {
                    uint λresult = ctx.R0;
                    uint λsubtrahend = 0u;
                    uint λdifference = λresult - λsubtrahend;
                    ctx.N = ((int)λdifference < 0);
                    ctx.Z = (λdifference == 0u);
                    ctx.C = λresult >= λsubtrahend;
                    ctx.V = ((int)((λresult ^ λsubtrahend) & (λresult ^ λdifference)) < 0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934726u, true);
                    goto direct12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33934752u, 11, true) + CPUTiming.FetchCycles(33934784u, 14, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934964u);
                // Fills the block at 35250752: words 4 and 8 become 0, word 20 becomes 1 and word
                // 24 becomes 3.
                ctx.R1 = 35250752u;
                ctx.R0 = 0u;
                Memory.Write32(ctx.R1 + 8u, ctx.R0);
                Memory.Write32(ctx.R1 + 4u, ctx.R0);
                ctx.R3 = 1u;
                Memory.Write32(ctx.R1 + 20u, ctx.R3);
                ctx.R2 = 3u;
                Memory.Write32(ctx.R1 + 24u, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R13 + 20u);
                // Offset 12 gets the first 16-bit value minus 20; for example, 140 gives 120.
                ctx.R2 = ctx.R2 - 20u;
                Memory.Write32(ctx.R1 + 12u, ctx.R2);
                ctx.R1 = Loads.Word(ctx.R13 + 24u);
                // R7 now holds the second 16-bit value minus 3; the array pointer is no longer
                // needed. For example, 86 gives 83.
                ctx.R7 = ctx.R1 - 3u;
                ctx.R1 = Loads.Word(ctx.R13 + 48u);
                ctx.R2 = ctx.R1;
                // Offset 16 gets R7 plus R6 times the value at sp+48. With R6 = 16 and sp+48
                // holding 2, 83 + 32 = 115. Offset 0 is then set to 1 and cleared again after
                // polling.
                ctx.R2 = ctx.R6 * ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934964u);
                ctx.R1 = 35250752u;
                ctx.R2 = ctx.R7 + ctx.R2;
                Memory.Write32(ctx.R1 + 16u, ctx.R2);
                Memory.Write32(ctx.R1, ctx.R3);
                // Writes halfword 0 at sp+46 (R0 is still 0) and halfword 20 at sp+44. Both are
                // passed by address to FUN_0205C97C.
                ctx.R1 = ctx.R13 + 44u;
                Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
                ctx.R0 = 20u;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // The first pass goes straight to the FUN_0205C97C call, skipping the offset-16
                // refresh and the FUN_020249A8 wait.
                Scheduler.Cycles += CPUTiming.JumpCycles(33934836u, true);
                goto direct17;

            direct16:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934784u, 2, true) + CPUTiming.FetchCycles(33934816u, 8, true);
                Recomp.NoteBlock(ctx, 33934812u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33934812u);
                // Recomputes offset 16 of the block from sp+48, which FUN_0205C97C can change
                // through the pointer it received.
                ctx.R0 = Loads.Word(ctx.R13 + 48u);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R6 * ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934964u);
                ctx.R0 = 35250752u;
                ctx.R1 = ctx.R7 + ctx.R1;
                Memory.Write32(ctx.R0 + 16u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934944u);
                ctx.R0 = 34809096u;
                // If the word at 34809096 has become nonzero, polling stops and the result is
                // forced to 0xFFFFFFFF.
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    uint λresult = ctx.R0;
                    uint λsubtrahend = 0u;
                    uint λdifference = λresult - λsubtrahend;
                    ctx.N = ((int)λdifference < 0);
                    ctx.Z = (λdifference == 0u);
                    ctx.C = λresult >= λsubtrahend;
                    ctx.V = ((int)((λresult ^ λsubtrahend) & (λresult ^ λdifference)) < 0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934858u, true);
                    goto direct19;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33934816u, 2, true);
                // Each repeat of the poll calls FUN_020249A8 before asking FUN_0205C97C again.
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33934837u;
                Recomp.PushActiveCall(33934836u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934836u)) return;

            direct17:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934816u, 6, true) + CPUTiming.FetchCycles(33934848u, 3, true);
                // The stack argument is the incoming R1. R0 to R3 are the addresses of the locals
                // at sp+52, sp+48, sp+44 and sp+46.
                ctx.R0 = Loads.Word(ctx.R13 + 12u);
                ctx.R3 = ctx.R13 + 44u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 52u;
                ctx.R1 = ctx.R13 + 48u;
                ctx.R2 = ctx.R13 + 44u;
                {
                    uint augend = ctx.R3;
                    uint addend = 2u;
                    uint result = augend + addend;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0u);
                    ctx.C = result < augend;
                    ctx.V = ((int)((augend ^ result) & (addend ^ result)) < 0);
                    ctx.R3 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33933692u, true);
                ctx.R14 = 33934855u;
                Recomp.PushActiveCall(33934854u);
                Funcs.FUN_0205C97C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934854u)) return;

            direct18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934848u, 2, true);
                {
                    // A zero return repeats the poll; any nonzero value leaves it.
                    uint r = ctx.R0;
                    ctx.Z = r == 0u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934812u, true);
                    goto direct16;
                }

            direct19:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934848u, 4, true);
                // A nonzero word at 34809096 overwrites the result at sp+48 with 0xFFFFFFFF.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934944u);
                ctx.R0 = 34809096u;
                ctx.R0 = Loads.Word(ctx.R0);
                {
                    uint λresult = ctx.R0;
                    uint λsubtrahend = 0u;
                    uint λdifference = λresult - λsubtrahend;
                    ctx.Z = λdifference == 0u;
                    ctx.C = λresult >= λsubtrahend;
                    ctx.V = ((int)((λresult ^ λsubtrahend) & (λresult ^ λdifference)) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934872u, true);
                    goto direct20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33934848u, 3, true);
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                Memory.Write32(ctx.R13 + 48u, ctx.R0);

            direct20:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934848u, 1, true);
                {
                    // R6 is reused as a counter for the calls that follow.
                    uint flag = 4u;
                    ctx.N = ((int)flag < 0);
                    ctx.Z = (flag == 0u);
                    ctx.R6 = flag;
                }

            direct21:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934848u, 2, true);
                Recomp.NoteBlock(ctx, 33934874u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33934874u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33934879u;
                Recomp.PushActiveCall(33934878u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934878u)) return;

            direct22:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934848u, 1, true) + CPUTiming.FetchCycles(33934880u, 2, true);
                // The loop repeats while R6 stays above zero as a signed value. Starting from 4 it
                // runs 3, 2, 1, 0, so FUN_020249A8 is called four times.
                ctx.R6 = ctx.R6 - 1u;
                {
                    uint λresult = ctx.R6;
                    uint λsubtrahend = 0u;
                    uint λdifference = λresult - λsubtrahend;
                    ctx.N = ((int)λdifference < 0);
                    ctx.Z = (λdifference == 0u);
                    ctx.C = λresult >= λsubtrahend;
                    ctx.V = ((int)((λresult ^ λsubtrahend) & (λresult ^ λdifference)) < 0);
                }
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33934874u, true);
                    goto direct21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33934880u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33934964u);
                // Clears word 0 of the block, which was set to 1 before polling.
                ctx.R0 = 35250752u;
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0 + 0u, ctx.R1);
                {
                    uint augend = ctx.R4;
                    uint addend = 0u;
                    uint result = augend + addend;
                    ctx.C = result < augend;
                    ctx.V = ((int)((augend ^ result) & (addend ^ result)) < 0);
                    ctx.R0 = result;
                    uint flagResult = 0u;
                    ctx.N = ((int)flagResult < 0);
                    ctx.Z = (flagResult == 0u);
                    ctx.R1 = flagResult;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
                ctx.R14 = 33934899u;
                Recomp.PushActiveCall(33934898u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934898u)) return;

            direct23:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934880u, 5, true);
                // R4 becomes the word at offset 20 of the handle, and R0 that value plus 4.
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                ctx.R4 = Loads.Word(ctx.R0 + 20u);
                {
                    uint augend = ctx.R4;
                    uint addend = 4u;
                    uint result = augend + addend;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0u);
                    ctx.C = result < augend;
                    ctx.V = ((int)((augend ^ result) & (addend ^ result)) < 0);
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33917556u, true);
                ctx.R14 = 33934909u;
                Recomp.PushActiveCall(33934908u);
                Funcs.FUN_02058A74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934908u)) return;

            direct24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934880u, 2, true) + CPUTiming.FetchCycles(33934912u, 10, true);
                // Stack arguments are R5 + 1 and the sum at sp+36 plus 1. R2 and R3 are the two
                // 16-bit values, and R1 is 0.
                ctx.R0 = ctx.R5 + 1u;
                Memory.Write32(ctx.R13 + 0u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 36u);
                ctx.R2 = Loads.Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                {
                    uint augend = ctx.R4;
                    uint addend = 4u;
                    uint result = augend + addend;
                    ctx.C = result < augend;
                    ctx.V = ((int)((augend ^ result) & (addend ^ result)) < 0);
                    ctx.R0 = result;
                }
                // R0 was taken from the old R4 first. The call target is then read as the word at
                // offset 8 of the pointer found at offset 24 of R4.
                ctx.R4 = Loads.Word(ctx.R4 + 24u);
                ctx.R3 = Loads.Word(ctx.R13 + 24u);
                ctx.R4 = Loads.Word(ctx.R4 + 8u);
                {
                    uint flag = 0u;
                    ctx.N = ((int)flag < 0);
                    ctx.Z = (flag == 0u);
                    ctx.R1 = flag;
                }
                {
                    // The indirect call resolves its target through LookupFunc and has no
                    // PushActiveCall. After an unwind it can resume only at the call site that
                    // leads to direct25.
                    uint callTarget = ctx.R4;
                    ctx.R14 = 33934933u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
                    ctx.R14 = 33934933u;
                    Recomp.LookupFunc(callTarget)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934932u)) return;
                }

            direct25:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934912u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 28u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33706264u, true);
                ctx.R14 = 33934939u;
                Recomp.PushActiveCall(33934938u);
                Funcs.FUN_02025118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33934938u)) return;

            direct26:
                Scheduler.Cycles += CPUTiming.FetchCycles(33934912u, 1, true);
                // Loads the result from sp+48: the incoming R2, a value written by FUN_0205C97C,
                // or 0xFFFFFFFF.
                ctx.R0 = Loads.Word(ctx.R13 + 48u);

            direct27:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33934912u, 2, true);
                // Frees the 56 bytes of locals so R13 points at the six saved words again.
                ctx.R13 = ctx.R13 + 56u;
                uint saved14;
                {
                    // Pops R3 to R7 and the saved R14 from the layout written by the prologue,
                    // then drops the 24 bytes.
                    uint frame = ctx.R13;
                    ctx.R3 = Memory.Read32(frame + 0u);
                    ctx.R4 = Memory.Read32(frame + 4u);
                    ctx.R5 = Memory.Read32(frame + 8u);
                    ctx.R6 = Memory.Read32(frame + 12u);
                    ctx.R7 = Memory.Read32(frame + 16u);
                    saved14 = Memory.Read32(frame + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                    ctx.R13 = frame + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(saved14, (saved14 & 1u) != 0);
                    // A saved address equal to the entry return address is the normal exit.
                    if ((saved14 & ~1u) == returnAddress) goto returnHandler;
                    // A saved address that names a label in this method continues there instead of
                    // leaving.
                    switch (saved14 & ~1u)
                    {
                        case 33934508: goto direct0;
                        case 33934550: goto direct2;
                        case 33934562: goto direct4;
                        case 33934574: goto direct5;
                        case 33934726: goto direct12;
                        case 33934750: goto direct15;
                        case 33934812: goto direct16;
                        case 33934836: goto direct17;
                        case 33934858: goto direct19;
                        case 33934872: goto direct20;
                        case 33934874: goto direct21;
                        case 33934932: goto direct25;
                        case 33934940: goto direct27;
                    }
                    // Any other address in this 482-byte range that is not a listed label raises
                    // JumpError.
                    if ((saved14 & ~1u) - 33934486u < 482u)
                        throw Recomp.JumpError("FUN_0205CC94", 33934942u, saved14);
                    // An address outside this method is left through IndirectJump, and TailJump
                    // then uses the R14 held before that jump.
                    uint tail14 = ctx.R14;
                    Recomp.IndirectJump(ctx, saved14);
                    Recomp.TailJump(ctx, tail14, returnAddress);
                }
            returnHandler:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((saved14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
