/*
 * Runs the Thumb routine at guest address 0x02093B88 against the shared register context, guest
 * memory and cycle scheduler: each guest block is a labelled C# block and each guest branch is a
 * goto. A mode from the third stacked argument picks the path. Modes 1 and 4, and any value
 * outside 1–4, call FUN_02093E7C, FUN_02093F4C or FUN_02093FB4. Mode 2 subtracts a local offset
 * pair from the halfword point at R2, and mode 3 scans a grid of points, calling FUN_02093EE0 at
 * each until one returns nonzero. A nonzero result goes through FUN_020940CC and FUN_02094014,
 * updates a byte output, a running maximum and the point, and returns 1 in R0; a zero result
 * returns 0. The Recomp resume and unwind hooks let execution re-enter at any call return point or
 * loop head listed below.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02093B88(LibRecomp.RecompContext ctx)
            {
                // Entry is recorded before the resume check, so it is noted on resumed entries as
                // well as normal ones.
                Recomp.NoteEntry(0x02093B88);
                // Caller's return address with the Thumb bit cleared. The epilogue compares the
                // popped return address against it to tell a plain return to the caller from a
                // jump elsewhere.
                uint @as = ctx.R14 & 0xFFFFFFFE;
                // When a resume is pending, the first address that TakePendingResume accepts sends
                // control straight to its label and skips the prologue, so the frame at ctx.R13
                // and the registers must already match that point. If no listed address matches,
                // execution falls through to the normal entry.
                if (Recomp.HasPendingResume)
                {
                    // Every listed address is either a return point after a call (0x02093BA2
                    // follows the FUN_02093DD0 call, whose R14 is 0x02093BA3) or a block head that
                    // checks for due events.
                    if (Recomp.TakePendingResume(0x02093BA2)) goto L0;
                    if (Recomp.TakePendingResume(0x02093BB2)) goto L1;
                    if (Recomp.TakePendingResume(0x02093BBA)) goto L2;
                    if (Recomp.TakePendingResume(0x02093BBC)) goto L3;
                    if (Recomp.TakePendingResume(0x02093BC4)) goto L4;
                    if (Recomp.TakePendingResume(0x02093BC6)) goto L5;
                    if (Recomp.TakePendingResume(0x02093BD0)) goto L6;
                    if (Recomp.TakePendingResume(0x02093C04)) goto L7;
                    if (Recomp.TakePendingResume(0x02093C08)) goto L8;
                    if (Recomp.TakePendingResume(0x02093C12)) goto L9;
                    if (Recomp.TakePendingResume(0x02093C18)) goto L10;
                    if (Recomp.TakePendingResume(0x02093C1E)) goto L11;
                    if (Recomp.TakePendingResume(0x02093C30)) goto L12;
                    if (Recomp.TakePendingResume(0x02093C44)) goto L13;
                    if (Recomp.TakePendingResume(0x02093C48)) goto L14;
                    if (Recomp.TakePendingResume(0x02093C52)) goto L15;
                    if (Recomp.TakePendingResume(0x02093C56)) goto L16;
                    if (Recomp.TakePendingResume(0x02093C5A)) goto L17;
                    if (Recomp.TakePendingResume(0x02093C62)) goto L18;
                    if (Recomp.TakePendingResume(0x02093C72)) goto L19;
                    if (Recomp.TakePendingResume(0x02093C7E)) goto L20;
                    if (Recomp.TakePendingResume(0x02093CBA)) goto L21;
                    if (Recomp.TakePendingResume(0x02093CC0)) goto L22;
                    if (Recomp.TakePendingResume(0x02093CCA)) goto L23;
                    if (Recomp.TakePendingResume(0x02093CD0)) goto L24;
                    if (Recomp.TakePendingResume(0x02093CD8)) goto L25;
                    if (Recomp.TakePendingResume(0x02093CE4)) goto L26;
                    if (Recomp.TakePendingResume(0x02093CEE)) goto L27;
                    if (Recomp.TakePendingResume(0x02093CF4)) goto L28;
                    if (Recomp.TakePendingResume(0x02093CFC)) goto L29;
                    if (Recomp.TakePendingResume(0x02093D0E)) goto L30;
                    if (Recomp.TakePendingResume(0x02093D18)) goto L31;
                    if (Recomp.TakePendingResume(0x02093D1C)) goto L32;
                    if (Recomp.TakePendingResume(0x02093D36)) goto L33;
                    if (Recomp.TakePendingResume(0x02093D4C)) goto L34;
                    if (Recomp.TakePendingResume(0x02093D4E)) goto L35;
                    if (Recomp.TakePendingResume(0x02093D5A)) goto L36;
                    if (Recomp.TakePendingResume(0x02093D5C)) goto L37;
                    if (Recomp.TakePendingResume(0x02093D66)) goto L38;
                    if (Recomp.TakePendingResume(0x02093D72)) goto L39;
                    if (Recomp.TakePendingResume(0x02093D80)) goto L40;
                    if (Recomp.TakePendingResume(0x02093D92)) goto L41;
                    if (Recomp.TakePendingResume(0x02093DAE)) goto L42;
                    if (Recomp.TakePendingResume(0x02093DC6)) goto L43;
                    if (Recomp.TakePendingResume(0x02093DC8)) goto L44;
                }
                // The first block's fetch cost is charged before NoteBlock, and any scheduled
                // event that has come due runs before guest state is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B80, 12, true) + CPUTiming.FetchCycles(0x02093BA0, 1, true);
                Recomp.NoteBlock(ctx, 0x02093B88);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093B88);
                }
                // The prologue pushes R3–R7 and R14 as six words below SP, R3 lowest and R14
                // highest. The epilogue at L44 pops them back in the same order, with the saved
                // R14 as the return target.
                uint @by = ctx.R13;
                uint @do = @by - 24;
                Memory.Write32(@do, ctx.R3);
                Memory.Write32(@do + 0x4, ctx.R4);
                Memory.Write32(@do + 0x8, ctx.R5);
                Memory.Write32(@do + 0xC, ctx.R6);
                Memory.Write32(@do + 0x10, ctx.R7);
                Memory.Write32(@do + 0x14, ctx.R14);
                // The sequential saving for the six back-to-back stores is subtracted from the
                // cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(@do, 6, true);
                ctx.R13 = @by - 24;
                // Reserves 40 bytes of locals. SP+0 holds the incoming R1 and SP+4 to SP+0x1C hold
                // scan bounds and saved values. SP+32 and SP+36 are the two buffers passed to
                // FUN_02093DD0, SP+40 to SP+63 are the saved registers, and SP+0x40, 0x44 and 0x48
                // are the caller's first three stacked arguments.
                ctx.R13 -= 40;
                // The incoming R1 is a pointer to a signed halfword that L41 keeps as a running
                // maximum.
                Memory.Write32(ctx.R13, ctx.R1);
                // First stacked argument, a pointer that L40 stores a byte through. The store two
                // lines below puts the same value back into the same slot.
                ctx.R1 = Loads.Word(ctx.R13 + 0x40);
                // R5 holds the incoming R2 for the whole routine. It is a pointer to two signed
                // halfwords, x at +0 and y at +2, which the scans step through and the tail
                // adjusts.
                ctx.R5 = ctx.R2;
                Memory.Write32(ctx.R13 + 0x40, ctx.R1);
                // Third stacked argument, the mode. It is compared with 4, 3, 2 and 1 in that
                // order, and any other value ends up at L37.
                ctx.R6 = Loads.Word(ctx.R13 + 0x48);
                // FUN_02093DD0 receives R0 unchanged, R1 = SP+36 and R2 = SP+32. Code after the
                // call reads halfwords from both buffers.
                ctx.R1 = ctx.R13 + 36;
                ctx.R2 = ctx.R13 + 32;
                {
                    uint tmp = ctx.R0;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R7 = r;
                }
                // Second stacked argument. Depending on the path it is a lower row bound, an
                // argument passed unchanged, or a value with 40 added to it.
                ctx.R4 = Loads.Word(ctx.R13 + 0x44);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093DD0, true);
                // R14 gets the return address with bit 0 set, the Thumb marker. PushActiveCall and
                // PopActiveCall bracket the call with the even address.
                ctx.R14 = 0x02093BA3;
                Recomp.PushActiveCall(0x02093BA2);
                Funcs.FUN_02093DD0(ctx);
                Recomp.PopActiveCall();
                // If the callee left Recomp unwinding and TryResumeAt does not accept this return
                // point, the method returns at once. Otherwise execution continues at the label
                // below. Every call in the method follows this pattern.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093BA2)) return;
            L0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BA0, 2, true);
                {
                    // Mode 4 test. This compare models only Z; the other flags keep their earlier
                    // values.
                    uint tmp = ctx.R6;
                    uint r = tmp - 4;
                    ctx.Z = r == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093BC6, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BA0, 6, true) + CPUTiming.ReadWordCycles(0x02093DCC);
                // The fixed address 0x021A752C comes from the literal word at 0x02093DCC. Its word
                // at +0x18 becomes R0, the first argument, for every callee from here on except
                // FUN_02093DD0.
                ctx.R0 = 0x021A752C;
                ctx.R1 = Loads.Word(ctx.R7 + 0x8);
                ctx.R0 = Loads.Word(ctx.R0 + 0x18);
                {
                    uint tmp = ctx.R1;
                    ctx.Z = tmp == 0;
                }
                ctx.R1 = ctx.R13 + 36;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093BBC, true);
                    goto L3;
                }
            // L37 also reaches L1 when the word at R7+8 is nonzero. The call arguments are R0 =
            // word from base+0x18, R1 = SP+36, R2 = point pointer, R3 = R4 passed unchanged.
            L1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BA0, 4, true);
                Recomp.NoteBlock(ctx, 0x02093BB2);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093BB2);
                }
                ctx.R2 = ctx.R5;
                {
                    uint tmp = ctx.R4;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R3 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093E7C, true);
                ctx.R14 = 0x02093BBB;
                Recomp.PushActiveCall(0x02093BBA);
                Funcs.FUN_02093E7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093BBA)) return;
            // The callee's R0 is carried unchanged to L39, where zero versus nonzero picks the
            // return value.
            L2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BA0, 1, true) + CPUTiming.JumpCycles(0x02093D72, true);
                goto L39;
            // Mode 4 with a zero word: the same arguments go to FUN_02093F4C, and R4 is not
            // adjusted here, unlike at L38.
            L3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BA0, 2, true) + CPUTiming.FetchCycles(0x02093BC0, 2, true);
                ctx.R2 = ctx.R5;
                {
                    uint tmp = ctx.R4;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R3 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F4C, true);
                ctx.R14 = 0x02093BC5;
                Recomp.PushActiveCall(0x02093BC4);
                Funcs.FUN_02093F4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093BC4)) return;
            L4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BC0, 1, true) + CPUTiming.JumpCycles(0x02093D72, true);
                goto L39;
            // R0 = SP+32 stays live into mode 2 at L32, where it addresses the offset pair. R1 =
            // base address stays live into L6, L33 and L37.
            L5: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BC0, 4, true);
                ctx.R0 = ctx.R13 + 32;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093DCC);
                ctx.R1 = 0x021A752C;
                {
                    // Mode 3 test.
                    uint tmp = ctx.R6;
                    uint r = tmp - 3;
                    ctx.Z = r == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093BD0, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BC0, 1, true) + CPUTiming.JumpCycles(0x02093D1C, true);
                goto L32;
            L6: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BC0, 4, true);
                // Mode 3 splits on the word at R7+8: nonzero scans row by row here, zero scans
                // column by column at L20. In both cases the base+0x18 word loaded next becomes
                // the probe's first argument.
                ctx.R2 = Loads.Word(ctx.R7 + 0x8);
                ctx.R1 = Loads.Word(ctx.R1 + 0x18);
                {
                    uint tmp = ctx.R2;
                    ctx.Z = tmp == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C7E, true);
                    goto L20;
                }
                // Row scan setup. The probe word is saved at SP+0x14. R7 = 160 minus the halfword
                // at SP+36 is the exclusive x bound, and [SP+0xC] = 160 minus the halfword at
                // SP+38 is the exclusive upper y bound. R6 = R5+2 addresses y.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093BC0, 4, true) + CPUTiming.FetchCycles(0x02093BE0, 16, true) + CPUTiming.FetchCycles(0x02093C00, 2, true);
                Memory.Write32(ctx.R13 + 0x14, ctx.R1);
                ctx.R1 = 4;
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R2 = 160;
                ctx.R6 = ctx.R5 + 2;
                ctx.R1 = ctx.R2 - ctx.R1;
                // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword.
                // For example, 160 − 200 = −40 stays −40, and 0x00010005 becomes 5.
                ctx.R1 <<= 16;
                ctx.R7 = (uint)((int)ctx.R1 >> 16);
                ctx.R1 = 6;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R0 = ctx.R2 - ctx.R0;
                ctx.R0 <<= 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R1 = ctx.R4 + ctx.R0;
                Memory.Write32(ctx.R13 + 0xC, ctx.R0);
                // Adding the sign bit before halving rounds toward zero: R1 = 7 gives 3, and R1 =
                // −7 becomes −6 and then −3. The shift left 15 and arithmetic shift right 16 halve
                // and sign-extend to 16 bits in one step.
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 <<= 15;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                // The midpoint is saved at SP+0x10 and written as the starting y. For example, R4
                // = 10 and a y bound of 100 give (10 + 100) / 2 = 55.
                Memory.Write32(ctx.R13 + 0x10, ctx.R0);
                Memory.Write16(ctx.R5 + 0x2, (ushort)(ctx.R0));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C30, true);
                goto L12;
            // Start of a row in the downward phase: x restarts at 0.
            L7: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C00, 2, true);
                Recomp.NoteBlock(ctx, 0x02093C04);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093C04);
                }
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C1E, true);
                goto L11;
            // Probe for one point: FUN_02093EE0(saved word at SP+0x14, point pointer, SP+36). A
            // nonzero R0 ends the whole scan at L16 with result 1; zero moves x on by one at L10.
            L8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C00, 5, true);
                Recomp.NoteBlock(ctx, 0x02093C08);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093C08);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                {
                    uint tmp = ctx.R5;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R1 = r;
                }
                ctx.R2 = ctx.R13 + 36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EE0, true);
                ctx.R14 = 0x02093C13;
                Recomp.PushActiveCall(0x02093C12);
                Funcs.FUN_02093EE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093C12)) return;
            L9: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C00, 2, true);
                {
                    uint tmp = ctx.R0;
                    ctx.Z = tmp == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C18, true);
                    goto L10;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C00, 1, true) + CPUTiming.JumpCycles(0x02093C56, true);
                goto L16;
            L10: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C00, 3, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 + 1;
            // L11 writes x back as a halfword and re-reads it sign-extended, so x is always
            // compared as a 16-bit value. N != V after the subtraction is signed less-than.
            L11: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C00, 1, true) + CPUTiming.FetchCycles(0x02093C20, 4, true);
                Memory.Write16(ctx.R5, (ushort)(ctx.R0));
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                {
                    uint tmp = ctx.R0;
                    uint val = ctx.R7;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C08, true);
                    goto L8;
                }
                // Row finished (x reached R7): y is decremented through R6 and the downward-phase
                // test runs again.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C20, 4, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                Memory.Write16(ctx.R6, (ushort)(ctx.R0));
            // The downward phase continues while y >= R4, signed (N == V). With R4 = 10 and a
            // midpoint of 55, rows 55 down to 10 are scanned.
            L12: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C20, 4, true);
                ctx.R0 = 2;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                {
                    uint tmp = ctx.R0;
                    uint val = ctx.R4;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C04, true);
                    goto L7;
                }
                // Downward phase done. y is set to midpoint + 1 for the upward phase, R6 becomes 0
                // (the x reset value written at L13), and R4 now addresses y.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C20, 4, true) + CPUTiming.FetchCycles(0x02093C40, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x10);
                ctx.R6 = 0;
                ctx.R0 = ctx.R0 + 1;
                Memory.Write16(ctx.R5 + 0x2, (ushort)(ctx.R0));
                ctx.R4 = ctx.R5 + 2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C72, true);
                goto L19;
            L13: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C40, 2, true);
                Recomp.NoteBlock(ctx, 0x02093C44);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093C44);
                }
                // Start of a row in the upward phase: x = R6 = 0.
                Memory.Write16(ctx.R5, (ushort)(ctx.R6));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C62, true);
                goto L18;
            L14: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C40, 5, true);
                Recomp.NoteBlock(ctx, 0x02093C48);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093C48);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                {
                    uint tmp = ctx.R5;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R1 = r;
                }
                ctx.R2 = ctx.R13 + 36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EE0, true);
                ctx.R14 = 0x02093C53;
                Recomp.PushActiveCall(0x02093C52);
                Funcs.FUN_02093EE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093C52)) return;
            // Same test as L9, for the upward phase: a nonzero probe result goes to L16 and zero
            // advances x at L17.
            L15: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C40, 2, true);
                {
                    uint tmp = ctx.R0;
                    ctx.Z = tmp == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C5A, true);
                    goto L17;
                }
            // Shared result-1 exit, reached when any scan probe returns nonzero and after mode 2.
            L16: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C40, 2, true);
                Recomp.NoteBlock(ctx, 0x02093C56);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093C56);
                }
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093D72, true);
                goto L39;
            L17: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C40, 3, true) + CPUTiming.FetchCycles(0x02093C60, 1, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write16(ctx.R5, (ushort)(ctx.R0));
            // Upward inner loop: it continues while x < R7. Once x reaches R7, y is incremented
            // through R4.
            L18: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C60, 4, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                {
                    uint tmp = ctx.R0;
                    uint val = ctx.R7;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C48, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C60, 4, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            // The upward phase continues while y < the bound at SP+0xC. In the running example,
            // rows 56 to 99 follow rows 55 to 10, so all 90 rows from 10 to 99 are each scanned
            // exactly once before L31 returns 0.
            L19: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C60, 5, true);
                ctx.R0 = 2;
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0xC);
                {
                    uint tmp = ctx.R1;
                    uint val = ctx.R0;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C44, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C60, 1, true) + CPUTiming.JumpCycles(0x02093D18, true);
                goto L31;
            // Column scan setup. The probe word goes to SP+8 and the x bound (160 minus the
            // halfword at SP+36) to SP+4. R4+40, sign-extended, is the lower y bound at SP+0x18,
            // and R7 = 160 minus the halfword at SP+38 is the upper y bound. R6 = (R4+40 + R7) / 2
            // rounded toward zero, midpoint + 1 is stored at SP+0x1C, and x starts at 0.
            L20: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093C60, 1, true) + CPUTiming.FetchCycles(0x02093C80, 16, true) + CPUTiming.FetchCycles(0x02093CA0, 13, true);
                Memory.Write32(ctx.R13 + 0x8, ctx.R1);
                ctx.R1 = 4;
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R2 = 160;
                ctx.R4 = ctx.R4 + 40;
                ctx.R1 = ctx.R2 - ctx.R1;
                ctx.R1 <<= 16;
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                Memory.Write32(ctx.R13 + 0x4, ctx.R1);
                ctx.R1 = 6;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R0 = ctx.R2 - ctx.R0;
                ctx.R0 <<= 16;
                ctx.R7 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R4 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R1 = ctx.R0 + ctx.R7;
                // For example, R4 = 10 and R7 = 100 give a lower bound of 50 and a midpoint of 75.
                // Each column then probes y = 76 to 99 upward, followed by 75 down to 50.
                Memory.Write32(ctx.R13 + 0x18, ctx.R0);
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 <<= 15;
                ctx.R6 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = 0;
                Memory.Write16(ctx.R5, (ushort)(ctx.R0));
                ctx.R0 = ctx.R6 + 1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R4 = ctx.R5 + 2;
                Memory.Write32(ctx.R13 + 0x1C, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093D0E, true);
                goto L30;
            // Start of a column: y = midpoint + 1, taken from SP+0x1C.
            L21: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CA0, 3, true);
                Recomp.NoteBlock(ctx, 0x02093CBA);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093CBA);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
                Memory.Write16(ctx.R5 + 0x2, (ushort)(ctx.R0));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093CD8, true);
                goto L25;
            // Probe for one point, with the same arguments as L8 except that the saved word comes
            // from SP+8.
            L22: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CC0, 5, true);
                Recomp.NoteBlock(ctx, 0x02093CC0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093CC0);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                {
                    uint tmp = ctx.R5;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R1 = r;
                }
                ctx.R2 = ctx.R13 + 36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EE0, true);
                ctx.R14 = 0x02093CCB;
                Recomp.PushActiveCall(0x02093CCA);
                Funcs.FUN_02093EE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093CCA)) return;
            L23: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CC0, 2, true);
                {
                    uint tmp = ctx.R0;
                    ctx.Z = tmp == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093CD0, true);
                    goto L24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CC0, 1, true) + CPUTiming.JumpCycles(0x02093C56, true);
                goto L16;
            L24: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CC0, 4, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            // The upward phase within a column runs while y < R7, signed.
            L25: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CC0, 4, true);
                ctx.R0 = 2;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                {
                    uint tmp = ctx.R0;
                    uint val = ctx.R7;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093CC0, true);
                    goto L22;
                }
                // Upward phase done: y is reset to the midpoint in R6 for the downward phase.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CE0, 2, true);
                Memory.Write16(ctx.R5 + 0x2, (ushort)(ctx.R6));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093CFC, true);
                goto L29;
            L26: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CE0, 5, true);
                Recomp.NoteBlock(ctx, 0x02093CE4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02093CE4);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);
                {
                    uint tmp = ctx.R5;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R1 = r;
                }
                ctx.R2 = ctx.R13 + 36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EE0, true);
                ctx.R14 = 0x02093CEF;
                Recomp.PushActiveCall(0x02093CEE);
                Funcs.FUN_02093EE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093CEE)) return;
            L27: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CE0, 2, true);
                {
                    uint tmp = ctx.R0;
                    ctx.Z = tmp == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093CF4, true);
                    goto L28;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CE0, 1, true) + CPUTiming.JumpCycles(0x02093C56, true);
                goto L16;
            L28: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CE0, 4, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            // The downward phase runs while y >= the lower bound at SP+0x18. Once y falls below
            // it, x is incremented.
            L29: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093CE0, 2, true) + CPUTiming.FetchCycles(0x02093D00, 3, true);
                ctx.R0 = 2;
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x18);
                {
                    uint tmp = ctx.R1;
                    uint val = ctx.R0;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093CE4, true);
                    goto L26;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D00, 4, true);
                ctx.R0 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write16(ctx.R5, (ushort)(ctx.R0));
            // Columns continue while x < the bound at SP+4. If that bound is zero or negative, no
            // probe runs and L31 returns 0 at once.
            L30: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D00, 5, true);
                ctx.R0 = 0;
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x4);
                {
                    uint tmp = ctx.R1;
                    uint val = ctx.R0;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093CBA, true);
                    goto L21;
                }
            L31: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D00, 2, true);
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093D72, true);
                goto L39;
            // Mode 2 makes no calls. The halfwords at SP+32 and SP+34 are subtracted from the
            // point's x and y, and the method returns 1. For example, (30, 40) − (5, −2) gives
            // (25, 42).
            L32: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D00, 2, true);
                {
                    uint tmp = ctx.R6;
                    uint r = tmp - 2;
                    ctx.Z = r == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093D36, true);
                    goto L33;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D20, 11, true);
                ctx.R1 = 0;
                ctx.R2 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R1 = ctx.R2 - ctx.R1;
                Memory.Write16(ctx.R5, (ushort)(ctx.R1));
                ctx.R1 = 2;
                ctx.R2 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R0 = ctx.R2 - ctx.R0;
                Memory.Write16(ctx.R5 + 0x2, (ushort)(ctx.R0));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093C56, true);
                goto L16;
            // Mode 1 test. The word at R7+8 is loaded before the branch because both the mode-1
            // path and the L37 path need it.
            L33: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D20, 3, true);
                {
                    uint tmp = ctx.R6;
                    uint r = tmp - 1;
                    ctx.Z = r == 0;
                }
                ctx.R0 = Loads.Word(ctx.R7 + 0x8);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093D5C, true);
                    goto L37;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D20, 2, true) + CPUTiming.FetchCycles(0x02093D40, 2, true);
                {
                    uint tmp = ctx.R0;
                    ctx.Z = tmp == 0;
                }
                // R1 still holds the base address from L5 here, so the base+0x18 word is read
                // before R1 is reused for SP+36.
                ctx.R0 = Loads.Word(ctx.R1 + 0x18);
                ctx.R1 = ctx.R13 + 36;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093D4E, true);
                    goto L35;
                }
                // Mode 1 with a nonzero word: FUN_02093FB4 is called with R2 = point pointer and
                // R3 = R4 unchanged.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D40, 4, true);
                ctx.R2 = ctx.R5;
                {
                    uint tmp = ctx.R4;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R3 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093FB4, true);
                ctx.R14 = 0x02093D4D;
                Recomp.PushActiveCall(0x02093D4C);
                Funcs.FUN_02093FB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093D4C)) return;
            L34: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D40, 1, true) + CPUTiming.JumpCycles(0x02093D72, true);
                goto L39;
            L35: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D40, 6, true);
                // Mode 1 with a zero word: FUN_02093FB4 gets R3 = R4 + 40 sign-extended to 16
                // bits. For example, R4 = 0x7FF0 gives 0x8018, which becomes −32744.
                ctx.R4 = ctx.R4 + 40;
                ctx.R3 = ctx.R4 << 16;
                {
                    uint tmp = ctx.R5;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R2 = r;
                }
                {
                    uint tmp = (uint)((int)ctx.R3 >> 16);
                    ctx.N = (int)(tmp) < 0;
                    ctx.Z = tmp == 0;
                    // C takes bit 15 of the unshifted value, the last bit the arithmetic shift
                    // right by 16 moves out.
                    ctx.C = (ctx.R3 & 0x8000) != 0;
                    ctx.R3 = tmp;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093FB4, true);
                ctx.R14 = 0x02093D5B;
                Recomp.PushActiveCall(0x02093D5A);
                Funcs.FUN_02093FB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093D5A)) return;
            L36: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D40, 1, true) + CPUTiming.JumpCycles(0x02093D72, true);
                goto L39;
            // Any mode other than 1 to 4. A nonzero word at R7+8 reuses the mode-4 call at L1; a
            // zero word goes to L38.
            L37: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D40, 2, true) + CPUTiming.FetchCycles(0x02093D60, 2, true);
                {
                    uint tmp = ctx.R0;
                    ctx.Z = tmp == 0;
                }
                ctx.R0 = Loads.Word(ctx.R1 + 0x18);
                ctx.R1 = ctx.R13 + 36;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093D66, true);
                    goto L38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D60, 1, true) + CPUTiming.JumpCycles(0x02093BB2, true);
                goto L1;
            // FUN_02093F4C is called with R3 = R4 + 40 sign-extended, where mode 4's L3 passes R4
            // unchanged.
            L38: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D60, 6, true);
                ctx.R4 = ctx.R4 + 40;
                ctx.R3 = ctx.R4 << 16;
                {
                    uint tmp = ctx.R5;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R2 = r;
                }
                {
                    uint tmp = (uint)((int)ctx.R3 >> 16);
                    ctx.N = (int)(tmp) < 0;
                    ctx.Z = tmp == 0;
                    ctx.C = (ctx.R3 & 0x8000) != 0;
                    ctx.R3 = tmp;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F4C, true);
                ctx.R14 = 0x02093D73;
                Recomp.PushActiveCall(0x02093D72);
                Funcs.FUN_02093F4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093D72)) return;
            // Common tail. R0 holds the chosen path's result, R4 becomes SP+32 and R6 becomes the
            // base address. A zero result goes to L43 and returns 0.
            L39: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D60, 4, true);
                ctx.R4 = ctx.R13 + 32;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093DCC);
                ctx.R6 = 0x021A752C;
                {
                    uint tmp = ctx.R0;
                    uint val = 0u;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = tmp >= val;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093DC6, true);
                    goto L43;
                }
                // A nonzero result calls FUN_020940CC with the base+0x18 word. R1 to R3 are
                // whatever the chosen path left in them.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D60, 3, true);
                ctx.R0 = Loads.Word(ctx.R6 + 0x18);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020940CC, true);
                ctx.R14 = 0x02093D81;
                Recomp.PushActiveCall(0x02093D80);
                Funcs.FUN_020940CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093D80)) return;
            // The low byte of FUN_020940CC's result is stored through the first stacked argument's
            // pointer, then read back zero-extended into R3. It then goes with the base+0x18 word,
            // the point pointer and SP+36 to FUN_02094014.
            L40: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D80, 9, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x40);
                ctx.R3 = Loads.Word(ctx.R13 + 0x40);
                Memory.Write8(ctx.R1, (byte)(ctx.R0));
                ctx.R3 = Memory.Read8(ctx.R3);
                ctx.R0 = Loads.Word(ctx.R6 + 0x18);
                {
                    uint tmp = ctx.R5;
                    uint val = 0u;
                    uint r = tmp + val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R1 = r;
                }
                ctx.R2 = ctx.R13 + 36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02094014, true);
                ctx.R14 = 0x02093D93;
                Recomp.PushActiveCall(0x02093D92);
                Funcs.FUN_02094014(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093D92)) return;
            // The halfword at SP+38 gets the point's y added to it. The sum, re-read as a signed
            // halfword, replaces the halfword behind the incoming R1 pointer only if it is
            // strictly greater. For example, 12 + 30 = 42 replaces a stored 40 but leaves a stored
            // 42 alone.
            L41: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093D80, 7, true) + CPUTiming.FetchCycles(0x02093DA0, 5, true);
                ctx.R1 = 6;
                ctx.R0 = 2;
                ctx.R2 = (uint)Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write16(ctx.R4 + 0x6, (ushort)(ctx.R0));
                ctx.R2 = (uint)Loads.SignedHalfword(ctx.R4 + ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 0x0);
                ctx.R1 = 0;
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R0 + ctx.R1);
                {
                    uint tmp = ctx.R2;
                    uint val = ctx.R0;
                    uint r = tmp - val;
                    ctx.N = (int)(r) < 0;
                    ctx.Z = r == 0;
                    ctx.V = (((int)(tmp ^ val) & (int)(tmp ^ r)) < 0);
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093DAE, true);
                    goto L42;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093DA0, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x0);
                Memory.Write16(ctx.R0, (ushort)(ctx.R2));
            // The pair at SP+32 and SP+34 is added to the point's x and y, the reverse of mode 2's
            // subtraction. R0 = 1 is set with N and Z as the result.
            L42: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093DA0, 9, true) + CPUTiming.FetchCycles(0x02093DC0, 3, true);
                ctx.R0 = 0;
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write16(ctx.R5, (ushort)(ctx.R0));
                ctx.R0 = 2;
                ctx.R1 = (uint)Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)Loads.SignedHalfword(ctx.R4 + ctx.R0);
                {
                    // Flag-setting add; only C and V are produced here, and the next flag block
                    // overwrites N and Z.
                    uint tmp = ctx.R1;
                    uint val = ctx.R0;
                    uint r = tmp + val;
                    ctx.C = r < tmp;
                    ctx.V = (((int)(tmp ^ r) & (int)(val ^ r)) < 0);
                    ctx.R0 = r;
                }
                Memory.Write16(ctx.R5 + 0x2, (ushort)(ctx.R0));
                {
                    uint tmp = 1;
                    ctx.N = (int)(tmp) < 0;
                    ctx.Z = tmp == 0;
                    ctx.R0 = tmp;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093DC8, true);
                goto L44;
            // Result 0: reached when the chosen path returned zero in R0.
            L43: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093DC0, 1, true);
                {
                    uint tmp = 0;
                    ctx.N = (int)(tmp) < 0;
                    ctx.Z = tmp == 0;
                    ctx.R0 = tmp;
                }
            L44: ;
                uint sptgt, lea;
                // The epilogue pops R3–R7 and the return address. If the popped value matches the
                // caller's return address, control goes to L45. Any other address inside this
                // routine goes to its label, and 0x02093DC8, the epilogue's own address, runs the
                // epilogue again.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093DC0, 2, true);
                    // Frees the 40-byte local area; SP then points at the six saved words.
                    ctx.R13 += 40;
                    var spv = ctx.R13;
                    var spa = spv;
                    ctx.R3 = Memory.Read32(spa);
                    ctx.R4 = Memory.Read32(spa + 4);
                    ctx.R5 = Memory.Read32(spa + 8);
                    ctx.R6 = Memory.Read32(spa + 12);
                    ctx.R7 = Memory.Read32(spa + 16);
                    sptgt = Memory.Read32(spa + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spa, 6, false);
                    ctx.R13 = spv + 24;
                    // The jump cost is charged as a Thumb target when bit 0 of the popped value is
                    // set.
                    Scheduler.Cycles += CPUTiming.JumpCycles(sptgt, (sptgt & 1) != 0);
                    if ((sptgt & 0xFFFFFFFE) == @as) goto L45;
                    lea = sptgt & 0xFFFFFFFE;
                    // Nested range tests split the in-routine label addresses into pairs before
                    // each small switch. An address with no case falls out of the switch.
                    if (lea <= 0x02093CBA)
                    {
                        if (lea <= 0x02093C1E)
                        {
                            if (lea <= 0x02093BD0)
                            {
                                if (lea <= 0x02093BBC)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093BB2: goto L1;
                                        case 0x02093BBC: goto L3;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093BC6: goto L5;
                                        case 0x02093BD0: goto L6;
                                    }
                                }
                            }
                            else
                            {
                                if (lea <= 0x02093C08)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093C04: goto L7;
                                        case 0x02093C08: goto L8;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093C18: goto L10;
                                        case 0x02093C1E: goto L11;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (lea <= 0x02093C56)
                            {
                                if (lea <= 0x02093C44)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093C30: goto L12;
                                        case 0x02093C44: goto L13;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093C48: goto L14;
                                        case 0x02093C56: goto L16;
                                    }
                                }
                            }
                            else
                            {
                                if (lea <= 0x02093C62)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093C5A: goto L17;
                                        case 0x02093C62: goto L18;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093C72: goto L19;
                                        case 0x02093C7E: goto L20;
                                        case 0x02093CBA: goto L21;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (lea <= 0x02093D18)
                        {
                            if (lea <= 0x02093CE4)
                            {
                                if (lea <= 0x02093CD0)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093CC0: goto L22;
                                        case 0x02093CD0: goto L24;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093CD8: goto L25;
                                        case 0x02093CE4: goto L26;
                                    }
                                }
                            }
                            else
                            {
                                if (lea <= 0x02093CFC)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093CF4: goto L28;
                                        case 0x02093CFC: goto L29;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093D0E: goto L30;
                                        case 0x02093D18: goto L31;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (lea <= 0x02093D5C)
                            {
                                if (lea <= 0x02093D36)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093D1C: goto L32;
                                        case 0x02093D36: goto L33;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093D4E: goto L35;
                                        case 0x02093D5C: goto L37;
                                    }
                                }
                            }
                            else
                            {
                                if (lea <= 0x02093D72)
                                {
                                    switch (lea)
                                    {
                                        case 0x02093D66: goto L38;
                                        case 0x02093D72: goto L39;
                                    }
                                }
                                else
                                {
                                    switch (lea)
                                    {
                                        case 0x02093DAE: goto L42;
                                        case 0x02093DC6: goto L43;
                                    }
                                }
                            }
                        }
                    }
                } while (lea == 0x02093DC8);
                // The unsigned subtraction makes addresses below 0x02093B8A wrap to large values.
                // Only a target from 0x02093B8A up to but not including 0x02093DD0 that matched no
                // label raises JumpError, with 0x02093DCA as the faulting address.
                if (lea - 0x02093B8Au < 582u) throw Recomp.JumpError(nameof(FUN_02093B88), 0x02093DCA, sptgt);
                // R14 is read before IndirectJump runs, so TailJump gets its value from before the
                // jump along with the entry return address.
                uint tgt = ctx.R14;
                Recomp.IndirectJump(ctx, sptgt);
                Recomp.TailJump(ctx, tgt, @as);
            L45: ;
                // Bit 5 of CPSR is the Thumb state bit. It is cleared, then set from bit 0 of the
                // return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((sptgt & 1) << 5), 255);
            }
        }
    }
}
