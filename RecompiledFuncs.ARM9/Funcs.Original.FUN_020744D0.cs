/*
 * Runs the guest ARM9 Thumb routine at 0x020744D0 against a RecompContext. It charges scheduler
 * cycles block by block and calls other Funcs routines with the same context. The first argument
 * R0 picks one of two halves. When R0 is nonzero, the half fills halfword fields of the memory
 * returned by FUN_020B4BDC, then calls FUN_020B4C30. When R0 is zero, the half fills word fields,
 * spaced 48 bytes apart, of the object built from FUN_02073908's result. Each half turns a byte
 * into a selector through FUN_02073788 and dispatches through a five-target halfword jump table.
 * Every call return and branch target has a label, so a pending resume or an unwind can re-enter
 * the body midway. The exit pops the saved registers and either returns, re-enters its own body or
 * jumps elsewhere.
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
            /// All inputs and results travel in ctx. R0 selects the half. R1 points to a structure
            /// read as signed halfwords at offsets 0, 10, 12, 14 and 18 and as bytes at 6, 8 and 9.
            /// R2 is saved at [sp] and read back only by the 0207487C case. R3–R7 and sp are
            /// restored by the epilogue. R0–R2 come back holding whatever the last step left in
            /// them.
            /// </summary>
            public static void FUN_020744D0(RecompContext ctx)
            {
                // The entry is reported before anything else runs. __entry holds the caller's
                // return address with the Thumb bit cleared, so the epilogue can tell an ordinary
                // return (the popped address equals it) from a return address that points back
                // into this body.
                Recomp.NoteEntry(0x020744D0u);
                uint __entry = ctx.R14 & ~1u;
                // When a resume is pending, the labels are offered to TakePendingResume in address
                // order, and the first one accepted is jumped to. That skips the prologue, so sp
                // and the registers must already describe this function's frame at that point. If
                // no label is accepted, execution falls through to the normal entry below.
                if (Recomp.HasPendingResume)
                {
                    // The addresses in this list are this body's own labels: both the points just
                    // after each call and the branch and join targets. A resume can therefore land
                    // anywhere control could be when a call returns or a branch completes.
                    if (Recomp.TakePendingResume(0x020744E0u)) goto resume_020744E0;
                    if (Recomp.TakePendingResume(0x020744F0u)) goto resume_020744F0;
                    if (Recomp.TakePendingResume(0x020744FAu)) goto resume_020744FA;
                    if (Recomp.TakePendingResume(0x02074502u)) goto resume_02074502;
                    if (Recomp.TakePendingResume(0x0207450Au)) goto resume_0207450A;
                    if (Recomp.TakePendingResume(0x02074520u)) goto resume_02074520;
                    if (Recomp.TakePendingResume(0x02074526u)) goto resume_02074526;
                    if (Recomp.TakePendingResume(0x02074530u)) goto resume_02074530;
                    if (Recomp.TakePendingResume(0x0207453Eu)) goto resume_0207453E;
                    if (Recomp.TakePendingResume(0x02074544u)) goto resume_02074544;
                    if (Recomp.TakePendingResume(0x02074546u)) goto resume_02074546;
                    if (Recomp.TakePendingResume(0x0207454Eu)) goto resume_0207454E;
                    if (Recomp.TakePendingResume(0x02074554u)) goto resume_02074554;
                    if (Recomp.TakePendingResume(0x0207455Eu)) goto resume_0207455E;
                    if (Recomp.TakePendingResume(0x02074566u)) goto resume_02074566;
                    if (Recomp.TakePendingResume(0x02074584u)) goto resume_02074584;
                    if (Recomp.TakePendingResume(0x0207458Cu)) goto resume_0207458C;
                    if (Recomp.TakePendingResume(0x02074592u)) goto resume_02074592;
                    if (Recomp.TakePendingResume(0x0207459Cu)) goto resume_0207459C;
                    if (Recomp.TakePendingResume(0x020745B0u)) goto resume_020745B0;
                    if (Recomp.TakePendingResume(0x020745B8u)) goto resume_020745B8;
                    if (Recomp.TakePendingResume(0x020745C2u)) goto resume_020745C2;
                    if (Recomp.TakePendingResume(0x020745C8u)) goto resume_020745C8;
                    if (Recomp.TakePendingResume(0x020745D2u)) goto resume_020745D2;
                    if (Recomp.TakePendingResume(0x020745DAu)) goto resume_020745DA;
                    if (Recomp.TakePendingResume(0x020745F4u)) goto resume_020745F4;
                    if (Recomp.TakePendingResume(0x020745FCu)) goto resume_020745FC;
                    if (Recomp.TakePendingResume(0x02074608u)) goto resume_02074608;
                    if (Recomp.TakePendingResume(0x02074612u)) goto resume_02074612;
                    if (Recomp.TakePendingResume(0x02074620u)) goto resume_02074620;
                    if (Recomp.TakePendingResume(0x0207462Au)) goto resume_0207462A;
                    if (Recomp.TakePendingResume(0x02074630u)) goto resume_02074630;
                    if (Recomp.TakePendingResume(0x0207463Au)) goto resume_0207463A;
                    if (Recomp.TakePendingResume(0x02074648u)) goto resume_02074648;
                    if (Recomp.TakePendingResume(0x0207467Eu)) goto resume_0207467E;
                    if (Recomp.TakePendingResume(0x02074692u)) goto resume_02074692;
                    if (Recomp.TakePendingResume(0x02074698u)) goto resume_02074698;
                    if (Recomp.TakePendingResume(0x0207469Au)) goto resume_0207469A;
                    if (Recomp.TakePendingResume(0x0207469Cu)) goto resume_0207469C;
                    if (Recomp.TakePendingResume(0x020746B8u)) goto resume_020746B8;
                    if (Recomp.TakePendingResume(0x020746BCu)) goto resume_020746BC;
                    if (Recomp.TakePendingResume(0x020746C8u)) goto resume_020746C8;
                    if (Recomp.TakePendingResume(0x020746D2u)) goto resume_020746D2;
                    if (Recomp.TakePendingResume(0x020746D4u)) goto resume_020746D4;
                    if (Recomp.TakePendingResume(0x020746DAu)) goto resume_020746DA;
                    if (Recomp.TakePendingResume(0x020746E0u)) goto resume_020746E0;
                    if (Recomp.TakePendingResume(0x020746E8u)) goto resume_020746E8;
                    if (Recomp.TakePendingResume(0x020746F2u)) goto resume_020746F2;
                    if (Recomp.TakePendingResume(0x020746FAu)) goto resume_020746FA;
                    if (Recomp.TakePendingResume(0x02074702u)) goto resume_02074702;
                    if (Recomp.TakePendingResume(0x02074718u)) goto resume_02074718;
                    if (Recomp.TakePendingResume(0x02074724u)) goto resume_02074724;
                    if (Recomp.TakePendingResume(0x02074730u)) goto resume_02074730;
                    if (Recomp.TakePendingResume(0x0207473Au)) goto resume_0207473A;
                    if (Recomp.TakePendingResume(0x02074742u)) goto resume_02074742;
                    if (Recomp.TakePendingResume(0x02074748u)) goto resume_02074748;
                    if (Recomp.TakePendingResume(0x0207474Au)) goto resume_0207474A;
                    if (Recomp.TakePendingResume(0x02074752u)) goto resume_02074752;
                    if (Recomp.TakePendingResume(0x02074770u)) goto resume_02074770;
                    if (Recomp.TakePendingResume(0x02074778u)) goto resume_02074778;
                    if (Recomp.TakePendingResume(0x02074784u)) goto resume_02074784;
                    if (Recomp.TakePendingResume(0x02074790u)) goto resume_02074790;
                    if (Recomp.TakePendingResume(0x0207479Au)) goto resume_0207479A;
                    if (Recomp.TakePendingResume(0x020747A2u)) goto resume_020747A2;
                    if (Recomp.TakePendingResume(0x020747A8u)) goto resume_020747A8;
                    if (Recomp.TakePendingResume(0x020747AAu)) goto resume_020747AA;
                    if (Recomp.TakePendingResume(0x020747B2u)) goto resume_020747B2;
                    if (Recomp.TakePendingResume(0x020747C0u)) goto resume_020747C0;
                    if (Recomp.TakePendingResume(0x020747EEu)) goto resume_020747EE;
                    if (Recomp.TakePendingResume(0x0207480Cu)) goto resume_0207480C;
                    if (Recomp.TakePendingResume(0x02074814u)) goto resume_02074814;
                    if (Recomp.TakePendingResume(0x02074820u)) goto resume_02074820;
                    if (Recomp.TakePendingResume(0x0207482Cu)) goto resume_0207482C;
                    if (Recomp.TakePendingResume(0x02074836u)) goto resume_02074836;
                    if (Recomp.TakePendingResume(0x0207483Eu)) goto resume_0207483E;
                    if (Recomp.TakePendingResume(0x02074844u)) goto resume_02074844;
                    if (Recomp.TakePendingResume(0x02074846u)) goto resume_02074846;
                    if (Recomp.TakePendingResume(0x0207484Eu)) goto resume_0207484E;
                    if (Recomp.TakePendingResume(0x0207485Cu)) goto resume_0207485C;
                    if (Recomp.TakePendingResume(0x0207487Cu)) goto resume_0207487C;
                    if (Recomp.TakePendingResume(0x02074886u)) goto resume_02074886;
                    if (Recomp.TakePendingResume(0x02074892u)) goto resume_02074892;
                    if (Recomp.TakePendingResume(0x0207489Eu)) goto resume_0207489E;
                    if (Recomp.TakePendingResume(0x020748A8u)) goto resume_020748A8;
                    if (Recomp.TakePendingResume(0x020748B0u)) goto resume_020748B0;
                    if (Recomp.TakePendingResume(0x020748B6u)) goto resume_020748B6;
                    if (Recomp.TakePendingResume(0x020748B8u)) goto resume_020748B8;
                    if (Recomp.TakePendingResume(0x020748C0u)) goto resume_020748C0;
                    if (Recomp.TakePendingResume(0x020748CEu)) goto resume_020748CE;
                    if (Recomp.TakePendingResume(0x020748F8u)) goto resume_020748F8;
                    if (Recomp.TakePendingResume(0x02074904u)) goto resume_02074904;
                    if (Recomp.TakePendingResume(0x02074922u)) goto resume_02074922;
                    if (Recomp.TakePendingResume(0x02074930u)) goto resume_02074930;
                    if (Recomp.TakePendingResume(0x02074942u)) goto resume_02074942;
                    if (Recomp.TakePendingResume(0x0207494Cu)) goto resume_0207494C;
                    if (Recomp.TakePendingResume(0x02074958u)) goto resume_02074958;
                    if (Recomp.TakePendingResume(0x02074964u)) goto resume_02074964;
                    if (Recomp.TakePendingResume(0x0207496Eu)) goto resume_0207496E;
                    if (Recomp.TakePendingResume(0x02074976u)) goto resume_02074976;
                    if (Recomp.TakePendingResume(0x0207497Cu)) goto resume_0207497C;
                    if (Recomp.TakePendingResume(0x0207497Eu)) goto resume_0207497E;
                    if (Recomp.TakePendingResume(0x02074986u)) goto resume_02074986;
                    if (Recomp.TakePendingResume(0x02074994u)) goto resume_02074994;
                    if (Recomp.TakePendingResume(0x020749E2u)) goto resume_020749E2;
                    if (Recomp.TakePendingResume(0x020749EAu)) goto resume_020749EA;
                    if (Recomp.TakePendingResume(0x02074A00u)) goto resume_02074A00;
                }
                // The entry block's seven instructions are charged here. The first argument of
                // every FetchCycles call in this body is a 32-byte-aligned address. A run of
                // instructions that crosses such a boundary is charged as two calls added
                // together, as at resume_020744FA.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020744C0u, 7, true);
                // Block heads report themselves: the entry and the join or loop points 0207453E,
                // 02074608, 020747EE and 02074922. Once the accumulated cycles reach
                // Scheduler.NextEvent, HandleEvents runs before the block's own work, so the two
                // five-pass loops check for due events on every pass.
                Recomp.NoteBlock(ctx, 0x020744D0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020744D0u);
                }
                // PUSH {r3-r7, lr} is emulated as six word stores upward from sp-24, with r3
                // lowest and lr highest. This is the exact order the epilogue reads them back.
                // SequentialSaving for the six-word run is then taken off the cycle count.
                uint sp_base = ctx.R13;
                uint push_addr = sp_base - 24u;
                Memory.Write32(push_addr, ctx.R3); // PUSH: r3
                Memory.Write32(push_addr + 4u, ctx.R4); // PUSH: r4
                Memory.Write32(push_addr + 8u, ctx.R5); // PUSH: r5
                Memory.Write32(push_addr + 12u, ctx.R6); // PUSH: r6
                Memory.Write32(push_addr + 16u, ctx.R7); // PUSH: r7
                Memory.Write32(push_addr + 20u, ctx.R14); // PUSH: lr
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 6, true);
                // sp is lowered only after all six stores are made, so every store uses the
                // pre-push base.
                ctx.R13 = sp_base - 24u;
                // A 256-byte local frame follows. [sp] holds the third argument. [sp+4] is a flag
                // tested at 020749EA. [sp+8] and [sp+12] hold loop bookkeeping for case 219.
                // Buffers at sp+16, sp+128 and sp+240 are handed to FUN_02035AE4, and the areas
                // after them to the FUN_02075xxx helpers.
                ctx.R13 = ctx.R13 - 256u; // SUB: R13 -= 256
                // R4 keeps the R1 structure pointer for most of the body. R4–R7 are callee-saved
                // under the ARM calling convention, which is why the body reads R4, R5, R6 and R7
                // after Funcs calls without reloading them.
                ctx.R4 = ctx.R1; // MOV: R4 = R1
                // The literal-pool read is charged at its pool address, and the constant it would
                // read is assigned directly on the next line. R7 keeps this address through path
                // A, which reads the word at R7+20 in its shared tail. Path B overwrites R7 with
                // the [R4] halfword before using it.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020747F8u);
                ctx.R7 = 0x02102268u; // LDR: R7 = 34611816
                // The third argument is parked at [sp]. Only the path-B 0207487C case reads it
                // back, as the argument to FUN_02073798 and FUN_0207385C; path A passes 0 to that
                // pair instead.
                Memory.Write32(ctx.R13, ctx.R2); // STR: r2
                // The body splits on the first argument. A nonzero value takes the branch into
                // path A at 0x020744E0. Zero falls through to an unconditional branch to path B at
                // 0x0207467E.
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020744E0u, true);
                }
                else
                {
                    // The zero case pays one more fetch for the unconditional branch that follows
                    // the conditional one, then the jump cost to 0x0207467E.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020744C0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207467Eu, true);
                    goto resume_0207467E;
                }
            // Path A writes 1 to the halfword at 0x0219E288+2; path B writes 2 to the same place.
            // It then loads the signed halfword at [R4] into R6, which every path-A case later
            // stores at offset 0 of its record.
            resume_020744E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020744E0u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020747FCu);
                ctx.R0 = 0x0219E288u; // LDR: R0 = 35250824
                ctx.R1 = 1u; // MOV: R1 = 1
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1); // STRH: r1
                ctx.R6 = Loads.Halfword(ctx.R4); // LDRSH: r6 = [r4]
                ctx.R0 = ctx.R13 + 128u; // ADD: R0 = R13 + 128
                // ADDS R1, R6, #0 copies R6 and sets N and Z from it. C and V always come out
                // clear, because the addend is zero. FUN_02035AE4 then gets R0 = sp+128 and R1 =
                // the halfword, and bytes of that buffer are read afterwards.
                uint add_a0 = ctx.R6, add_b0 = 0u;
                uint add_r0 = add_a0 + add_b0;
                ctx.N = (int)add_r0 < 0;
                ctx.Z = add_r0 == 0u;
                ctx.C = add_r0 < add_a0;
                ctx.V = (int)((add_a0 ^ add_r0) & (add_b0 ^ add_r0)) < 0;
                ctx.R1 = add_r0;
                // This is the call pattern used for every Funcs call in the body. The jump cost is
                // charged and R14 gets the return address with bit 0 set for Thumb. The return
                // point is pushed as the active call and popped after the callee. If an unwind is
                // in progress, TryResumeAt either accepts this return point, and execution
                // continues at the label below, or the method returns at once with its frame still
                // in guest memory.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4u, true);
                ctx.R14 = 0x020744F1u;
                Recomp.PushActiveCall(0x020744F0u);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020744F0u)) return;
            resume_020744F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020744E0u, 2, true);
                // CMP R6, #0 is followed by the signed less-than test N != V. A negative halfword
                // skips FUN_020738E8; zero or positive calls it with R0 = 0x0219E418. For example,
                // [R4] = 0xFFFE sign-extends to 0xFFFFFFFE, giving N=1 and V=0, so the call is
                // skipped.
                uint cmp_a1 = ctx.R6, cmp_b1 = 0u;
                uint cmp_r1 = cmp_a1 - cmp_b1;
                ctx.N = (int)cmp_r1 < 0;
                ctx.Z = cmp_r1 == 0u;
                ctx.C = cmp_a1 >= cmp_b1;
                ctx.V = (int)((cmp_a1 ^ cmp_b1) & (cmp_a1 ^ cmp_r1)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020744FAu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020744E0u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074800u);
                    ctx.R0 = 0x0219E418u; // LDR: R0 = 35251224
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020738E8u, true);
                    ctx.R14 = 0x020744FBu;
                    Recomp.PushActiveCall(0x020744FAu);
                    Funcs.FUN_020738E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020744FAu)) return;
                }
            resume_020744FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020744E0u, 3, true) + CPUTiming.FetchCycles(0x02074500u, 1, true);
                // The byte at sp+130 (offset 2 of the sp+128 buffer) goes to FUN_02073788. The
                // value it returns in R0 selects the jump-table case below.
                ctx.R0 = ctx.R13 + 128u; // ADD: R0 = R13 + 128
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073788u, true);
                ctx.R14 = 0x02074503u;
                Recomp.PushActiveCall(0x02074502u);
                Funcs.FUN_02073788(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074502u)) return;
            resume_02074502:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074500u, 3, true);
                // This is the range check for the jump table. R0-4 is compared unsigned with 4,
                // and only results 0..4 go on (carry clear or Z means lower-or-same). A return
                // value of 6 gives 2 and proceeds. A return value of 3 gives 0xFFFFFFFF, which is
                // higher, so path A exits through 0x02074A00 before FUN_020B4BDC is ever called.
                ctx.R0 = ctx.R0 - 4u; // SUB: R0 -= 4
                uint cmp_a3 = ctx.R0, cmp_b3 = 4u;
                uint cmp_r3 = cmp_a3 - cmp_b3;
                ctx.N = (int)cmp_r3 < 0;
                ctx.Z = cmp_r3 == 0u;
                ctx.C = cmp_a3 >= cmp_b3;
                ctx.V = (int)((cmp_a3 ^ cmp_b3) & (cmp_a3 ^ cmp_r3)) < 0;
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207450Au, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02074500u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074A00u, true);
                    goto resume_02074A00;
                }
            resume_0207450A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074500u, 6, true);
                // Indexed halfword jump. R0 is doubled, and the PC-relative base 0x02074510 plus 6
                // puts entry i at 0x02074516+2i; for index 3, the entry is read from 0x0207451C.
                // The LSL/ASR-by-16 pair sign-extends the loaded value and sets N, Z and C as the
                // shift would. The result is added to 0x02074518 to form the target.
                uint add_a4 = ctx.R0, add_b4 = ctx.R0;
                uint add_r4 = add_a4 + add_b4;
                ctx.V = (int)((add_a4 ^ add_r4) & (add_b4 ^ add_r4)) < 0;
                ctx.R0 = add_r4;
                ctx.R0 = ctx.R0 + 0x02074510u; // ADD: R0 += PC
                ctx.R0 = Loads.Halfword(ctx.R0 + 6u); // LDRSH: r0
                ctx.R0 = ctx.R0 << 16;
                uint ext4 = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)ext4 < 0;
                ctx.Z = ext4 == 0u;
                ctx.C = (ctx.R0 & 0x8000u) != 0u;
                ctx.R0 = ext4; // ASR: r0
                uint jump4 = 0x02074518u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump4, true);
                // The table sits in guest memory, so only the five targets below are translated.
                // Any other sum throws SwitchError, naming the dispatch address 0x02074514 and the
                // computed target. Masking with ~1 drops a Thumb bit if an entry carries one.
                switch (jump4 & ~1u)
                {
                    case 0x02074520u: goto resume_02074520;
                    case 0x02074546u: goto resume_02074546;
                    case 0x02074584u: goto resume_02074584;
                    case 0x020745B8u: goto resume_020745B8;
                    case 0x02074620u: goto resume_02074620;
                    default: throw Recomp.SwitchError("FUN_020744D0", 0x02074514u, jump4);
                }
            // Case that passes 7 to FUN_020B4BDC. Unlike the other four path-A cases, it runs no
            // FUN_02075xxx helper first. It also never calls FUN_02073848.
            resume_02074520:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074520u, 3, true);
                uint mov_v5 = 7u;
                ctx.N = (int)mov_v5 < 0;
                ctx.Z = mov_v5 == 0u;
                ctx.R0 = mov_v5; // MOV: R0 = 7
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDCu, true);
                ctx.R14 = 0x02074527u;
                Recomp.PushActiveCall(0x02074526u);
                Funcs.FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074526u)) return;
            resume_02074526:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074520u, 5, true);
                // The returned pointer becomes R5, the record that the rest of the case fills with
                // halfword stores. The flags set here are not tested before being overwritten.
                uint add_a6 = ctx.R0, add_b6 = 0u;
                uint add_r6 = add_a6 + add_b6;
                ctx.N = (int)add_r6 < 0;
                ctx.Z = add_r6 == 0u;
                ctx.C = add_r6 < add_a6;
                ctx.V = (int)((add_a6 ^ add_r6) & (add_b6 ^ add_r6)) < 0;
                ctx.R5 = add_r6;
                // [R5] gets R6, the [R4] halfword; each path-A case begins its record with this
                // store. Then the byte at R4+9 goes to FUN_020737DC, whose result is stored at
                // R5+4 in every case.
                Memory.Write16(ctx.R5, (ushort)ctx.R6); // STRH: r6
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x02074531u;
                Recomp.PushActiveCall(0x02074530u);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074530u)) return;
            resume_02074530:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074520u, 7, true);
                // Layout for case 7: +4 holds the FUN_020737DC result, +6 the byte at sp+130 (the
                // same byte FUN_02073788 turned into the selector), +8 the [R4+18] halfword, and
                // +2 R6 again. Each STRH keeps only the low 16 bits of R0, so sign-extended
                // negatives round-trip unchanged.
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = ctx.R13 + 128u; // ADD: R0 = R13 + 128
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r0 = [r4 + 18]
                Memory.Write16(ctx.R5 + 8u, (ushort)ctx.R0); // STRH: r0
                Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R6); // STRH: r6
            // Shared tail for all five path-A cases. After the event check, it loads the word at
            // R7+20 (R7 is still 0x02102268 in path A), passes it to FUN_020B4C30, and then exits.
            // R5 still holds the record while FUN_020B4C30 runs.
            resume_0207453E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074520u, 1, true) + CPUTiming.FetchCycles(0x02074540u, 2, true);
                Recomp.NoteBlock(ctx, 0x0207453Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0207453Eu);
                }
                ctx.R0 = Loads.Word(ctx.R7 + 20u); // LDR: r0 = [r7 + 20]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30u, true);
                ctx.R14 = 0x02074545u;
                Recomp.PushActiveCall(0x02074544u);
                Funcs.FUN_020B4C30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074544u)) return;
            resume_02074544:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074540u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02074A00u, true);
                goto resume_02074A00;
            // Case that passes 8 to FUN_020B4BDC. First FUN_02075F7C runs with R0 = sp+144 and R1
            // = sp+128, the FUN_02035AE4 buffer. The byte at sp+154 that is read later lies in the
            // sp+144 area.
            resume_02074546:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074540u, 4, true);
                ctx.R0 = ctx.R13 + 144u; // ADD: R0 = R13 + 144
                ctx.R1 = ctx.R13 + 128u; // ADD: R1 = R13 + 128
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F7Cu, true);
                ctx.R14 = 0x0207454Fu;
                Recomp.PushActiveCall(0x0207454Eu);
                Funcs.FUN_02075F7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207454Eu)) return;
            resume_0207454E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074540u, 3, true);
                uint mov_v11 = 8u;
                ctx.N = (int)mov_v11 < 0;
                ctx.Z = mov_v11 == 0u;
                ctx.R0 = mov_v11; // MOV: R0 = 8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDCu, true);
                ctx.R14 = 0x02074555u;
                Recomp.PushActiveCall(0x02074554u);
                Funcs.FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074554u)) return;
            resume_02074554:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074540u, 5, true);
                uint add_a12 = ctx.R0, add_b12 = 0u;
                uint add_r12 = add_a12 + add_b12;
                ctx.N = (int)add_r12 < 0;
                ctx.Z = add_r12 == 0u;
                ctx.C = add_r12 < add_a12;
                ctx.V = (int)((add_a12 ^ add_r12) & (add_b12 ^ add_r12)) < 0;
                ctx.R5 = add_r12;
                Memory.Write16(ctx.R5, (ushort)ctx.R6); // STRH: r6
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x0207455Fu;
                Recomp.PushActiveCall(0x0207455Eu);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207455Eu)) return;
            resume_0207455E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074540u, 1, true) + CPUTiming.FetchCycles(0x02074560u, 3, true);
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0); // STRH: r0
                // The byte at R4+6 goes through FUN_02073848. Cases 8, 9, 10 and 11 all make this
                // call, each storing the result at a different record offset: +12, +10, +18 and
                // +14.
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x02074567u;
                Recomp.PushActiveCall(0x02074566u);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074566u)) return;
            resume_02074566:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074560u, 13, true) + CPUTiming.FetchCycles(0x02074580u, 2, true);
                Memory.Write16(ctx.R5 + 12u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 12u); // LDRSH: r0 = [r4 + 12]
                Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r0 = [r4 + 10]
                Memory.Write16(ctx.R5 + 14u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 14u); // LDRSH: r0 = [r4 + 14]
                Memory.Write16(ctx.R5 + 8u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r0 = [r4 + 18]
                Memory.Write16(ctx.R5 + 10u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = ctx.R13 + 144u; // ADD: R0 = R13 + 144
                ctx.R0 = Memory.Read8(ctx.R0 + 10u); // LDRB: r0
                Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0); // STRH: r0
                uint mov_v14 = 0u;
                ctx.N = (int)mov_v14 < 0;
                ctx.Z = mov_v14 == 0u;
                ctx.R0 = mov_v14; // MOV: R0 = 0
                Memory.Write16(ctx.R5 + 18u, (ushort)ctx.R0); // STRH: r0
                // The branch back to the shared tail is explicit, because the next case's code
                // follows directly.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207453Eu, true);
                goto resume_0207453E;
            // Case that passes 9 to FUN_020B4BDC. FUN_02075F14 is called first with R0 = sp+156
            // and R1 = sp+128. The record fields that follow come from the R4 structure and from
            // the two helper calls.
            resume_02074584:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074580u, 4, true);
                ctx.R0 = ctx.R13 + 156u; // ADD: R0 = R13 + 156
                ctx.R1 = ctx.R13 + 128u; // ADD: R1 = R13 + 128
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, true);
                ctx.R14 = 0x0207458Du;
                Recomp.PushActiveCall(0x0207458Cu);
                Funcs.FUN_02075F14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207458Cu)) return;
            resume_0207458C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074580u, 3, true);
                uint mov_v16 = 9u;
                ctx.N = (int)mov_v16 < 0;
                ctx.Z = mov_v16 == 0u;
                ctx.R0 = mov_v16; // MOV: R0 = 9
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDCu, true);
                ctx.R14 = 0x02074593u;
                Recomp.PushActiveCall(0x02074592u);
                Funcs.FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074592u)) return;
            resume_02074592:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074580u, 5, true);
                uint add_a17 = ctx.R0, add_b17 = 0u;
                uint add_r17 = add_a17 + add_b17;
                ctx.N = (int)add_r17 < 0;
                ctx.Z = add_r17 == 0u;
                ctx.C = add_r17 < add_a17;
                ctx.V = (int)((add_a17 ^ add_r17) & (add_b17 ^ add_r17)) < 0;
                ctx.R5 = add_r17;
                Memory.Write16(ctx.R5, (ushort)ctx.R6); // STRH: r6
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x0207459Du;
                Recomp.PushActiveCall(0x0207459Cu);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207459Cu)) return;
            resume_0207459C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074580u, 2, true) + CPUTiming.FetchCycles(0x020745A0u, 8, true);
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 12u); // LDRSH: r0 = [r4 + 12]
                Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r0 = [r4 + 10]
                Memory.Write16(ctx.R5 + 12u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r0 = [r4 + 18]
                Memory.Write16(ctx.R5 + 8u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x020745B1u;
                Recomp.PushActiveCall(0x020745B0u);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020745B0u)) return;
            resume_020745B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745A0u, 4, true);
                Memory.Write16(ctx.R5 + 10u, (ushort)ctx.R0); // STRH: r0
                uint mov_v19 = 0u;
                ctx.N = (int)mov_v19 < 0;
                ctx.Z = mov_v19 == 0u;
                ctx.R0 = mov_v19; // MOV: R0 = 0
                Memory.Write16(ctx.R5 + 14u, (ushort)ctx.R0); // STRH: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207453Eu, true);
                goto resume_0207453E;
            // Case that passes 10 to FUN_020B4BDC. FUN_02075FE4 is called with R0 = sp+166 (164
            // plus 2) and R1 = sp+128. Below, the byte at sp+217 and five 6-byte entries starting
            // at sp+170 are read from that area.
            resume_020745B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745A0u, 4, true) + CPUTiming.FetchCycles(0x020745C0u, 1, true);
                ctx.R0 = ctx.R13 + 164u; // ADD: R0 = R13 + 164
                uint add_a20 = ctx.R0, add_b20 = 2u;
                uint add_r20 = add_a20 + add_b20;
                ctx.N = (int)add_r20 < 0;
                ctx.Z = add_r20 == 0u;
                ctx.C = add_r20 < add_a20;
                ctx.V = (int)((add_a20 ^ add_r20) & (add_b20 ^ add_r20)) < 0;
                ctx.R0 = add_r20;
                ctx.R1 = ctx.R13 + 128u; // ADD: R1 = R13 + 128
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4u, true);
                ctx.R14 = 0x020745C3u;
                Recomp.PushActiveCall(0x020745C2u);
                Funcs.FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020745C2u)) return;
            resume_020745C2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745C0u, 3, true);
                uint mov_v21 = 10u;
                ctx.N = (int)mov_v21 < 0;
                ctx.Z = mov_v21 == 0u;
                ctx.R0 = mov_v21; // MOV: R0 = 10
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDCu, true);
                ctx.R14 = 0x020745C9u;
                Recomp.PushActiveCall(0x020745C8u);
                Funcs.FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020745C8u)) return;
            resume_020745C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745C0u, 5, true);
                uint add_a22 = ctx.R0, add_b22 = 0u;
                uint add_r22 = add_a22 + add_b22;
                ctx.N = (int)add_r22 < 0;
                ctx.Z = add_r22 == 0u;
                ctx.C = add_r22 < add_a22;
                ctx.V = (int)((add_a22 ^ add_r22) & (add_b22 ^ add_r22)) < 0;
                ctx.R5 = add_r22;
                Memory.Write16(ctx.R5, (ushort)ctx.R6); // STRH: r6
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x020745D3u;
                Recomp.PushActiveCall(0x020745D2u);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020745D2u)) return;
            resume_020745D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745C0u, 4, true);
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x020745DBu;
                Recomp.PushActiveCall(0x020745DAu);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020745DAu)) return;
            resume_020745DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745C0u, 3, true) + CPUTiming.FetchCycles(0x020745E0u, 10, true);
                // Layout for case 10: +18 holds the FUN_02073848 result, +20 [R4+10], +16 [R4+18],
                // +26 the byte at sp+217 (sp+198+19), +28 FUN_02073798(0), +22 FUN_0207385C(0) and
                // +24 [R4+14]. R6 is cleared here to serve as the loop counter; its [R4] value is
                // already stored at [R5].
                Memory.Write16(ctx.R5 + 18u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r0 = [r4 + 10]
                ctx.R6 = 0u; // MOV: R6 = 0
                Memory.Write16(ctx.R5 + 20u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r0 = [r4 + 18]
                Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = ctx.R13 + 196u; // ADD: R0 = R13 + 196
                uint add_a24 = ctx.R0, add_b24 = 2u;
                uint add_r24 = add_a24 + add_b24;
                ctx.C = add_r24 < add_a24;
                ctx.V = (int)((add_a24 ^ add_r24) & (add_b24 ^ add_r24)) < 0;
                ctx.R0 = add_r24;
                ctx.R0 = Memory.Read8(ctx.R0 + 19u); // LDRB: r0
                Memory.Write16(ctx.R5 + 26u, (ushort)ctx.R0); // STRH: r0
                uint mov_v24 = 0u;
                ctx.N = (int)mov_v24 < 0;
                ctx.Z = mov_v24 == 0u;
                ctx.R0 = mov_v24; // MOV: R0 = 0
                // FUN_02073798 and FUN_0207385C both get R0 = 0 here. Path B's 0207487C case calls
                // the same pair with the third argument saved at [sp].
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073798u, true);
                ctx.R14 = 0x020745F5u;
                Recomp.PushActiveCall(0x020745F4u);
                Funcs.FUN_02073798(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020745F4u)) return;
            resume_020745F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745E0u, 4, true);
                Memory.Write16(ctx.R5 + 28u, (ushort)ctx.R0); // STRH: r0
                uint mov_v25 = 0u;
                ctx.N = (int)mov_v25 < 0;
                ctx.Z = mov_v25 == 0u;
                ctx.R0 = mov_v25; // MOV: R0 = 0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207385Cu, true);
                ctx.R14 = 0x020745FDu;
                Recomp.PushActiveCall(0x020745FCu);
                Funcs.FUN_0207385C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020745FCu)) return;
            resume_020745FC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020745E0u, 2, true) + CPUTiming.FetchCycles(0x02074600u, 4, true);
                Memory.Write16(ctx.R5 + 22u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 14u); // LDRSH: r0 = [r4 + 14]
                Memory.Write16(ctx.R5 + 24u, (ushort)ctx.R0); // STRH: r0
                // R4 is repurposed to point at sp+170, the first of five 6-byte entries. The R1
                // structure pointer is not read again in this case, and the shared tail does not
                // use R4.
                ctx.R0 = ctx.R13 + 164u; // ADD: R0 = R13 + 164
                ctx.R0 = ctx.R0 + 2u; // ADD: R0 = R0 + 2
                ctx.R4 = ctx.R0 + 4u; // ADD: R4 = R0 + 4
            // Five-pass loop with R6 = 0..4. Entry R4 + 6*R6 goes to FUN_0207388C, and the result
            // is stored as a halfword at R5 + 6 + 2*R6. For R6 = 2, R0 = sp+182 and the store
            // lands at R5+10. The passes together fill +6 through +14.
            resume_02074608:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074600u, 5, true);
                Recomp.NoteBlock(ctx, 0x02074608u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02074608u);
                }
                ctx.R0 = 6u; // MOV: R0 = 6
                uint prod27 = ctx.R6 * ctx.R0; // MUL: R0 *= R6
                ctx.R0 = prod27;
                uint add_a27 = ctx.R4, add_b27 = ctx.R0;
                uint add_r27 = add_a27 + add_b27;
                ctx.N = (int)add_r27 < 0;
                ctx.Z = add_r27 == 0u;
                ctx.C = add_r27 < add_a27;
                ctx.V = (int)((add_a27 ^ add_r27) & (add_b27 ^ add_r27)) < 0;
                ctx.R0 = add_r27;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207388Cu, true);
                ctx.R14 = 0x02074613u;
                Recomp.PushActiveCall(0x02074612u);
                Funcs.FUN_0207388C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074612u)) return;
            resume_02074612:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074600u, 6, true);
                // The slot address is formed before R6 is incremented, so pass i writes slot i
                // even though the STRH comes after the increment.
                ctx.R1 = ctx.R6 << 1; // LSL: R1 = R6 << 1
                ctx.R1 = ctx.R5 + ctx.R1; // ADD: R1 = R5 + R1
                ctx.R6 = ctx.R6 + 1u; // ADD: R6 = R6 + 1
                Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0); // STRH: r0
                // The loop test is signed (N != V), so the loop repeats while R6 < 5 and leaves
                // for the shared tail after the fifth pass.
                uint cmp_a28 = ctx.R6, cmp_b28 = 5u;
                uint cmp_r28 = cmp_a28 - cmp_b28;
                ctx.N = (int)cmp_r28 < 0;
                ctx.Z = cmp_r28 == 0u;
                ctx.C = cmp_a28 >= cmp_b28;
                ctx.V = (int)((cmp_a28 ^ cmp_b28) & (cmp_a28 ^ cmp_r28)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074608u, true);
                    goto resume_02074608;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074600u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207453Eu, true);
                goto resume_0207453E;
            // Case that passes 11 to FUN_020B4BDC. FUN_02075EAC is called with R0 = sp+218 and R1
            // = sp+128. Later, the byte at sp+230 and the signed halfword at sp+226 are read back
            // from that area.
            resume_02074620:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074620u, 5, true);
                ctx.R0 = ctx.R13 + 216u; // ADD: R0 = R13 + 216
                uint add_a29 = ctx.R0, add_b29 = 2u;
                uint add_r29 = add_a29 + add_b29;
                ctx.N = (int)add_r29 < 0;
                ctx.Z = add_r29 == 0u;
                ctx.C = add_r29 < add_a29;
                ctx.V = (int)((add_a29 ^ add_r29) & (add_b29 ^ add_r29)) < 0;
                ctx.R0 = add_r29;
                ctx.R1 = ctx.R13 + 128u; // ADD: R1 = R13 + 128
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075EACu, true);
                ctx.R14 = 0x0207462Bu;
                Recomp.PushActiveCall(0x0207462Au);
                Funcs.FUN_02075EAC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207462Au)) return;
            resume_0207462A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074620u, 3, true);
                uint mov_v30 = 11u;
                ctx.N = (int)mov_v30 < 0;
                ctx.Z = mov_v30 == 0u;
                ctx.R0 = mov_v30; // MOV: R0 = 11
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDCu, true);
                ctx.R14 = 0x02074631u;
                Recomp.PushActiveCall(0x02074630u);
                Funcs.FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074630u)) return;
            resume_02074630:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074620u, 5, true);
                uint add_a31 = ctx.R0, add_b31 = 0u;
                uint add_r31 = add_a31 + add_b31;
                ctx.N = (int)add_r31 < 0;
                ctx.Z = add_r31 == 0u;
                ctx.C = add_r31 < add_a31;
                ctx.V = (int)((add_a31 ^ add_r31) & (add_b31 ^ add_r31)) < 0;
                ctx.R5 = add_r31;
                Memory.Write16(ctx.R5, (ushort)ctx.R6); // STRH: r6
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x0207463Bu;
                Recomp.PushActiveCall(0x0207463Au);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207463Au)) return;
            resume_0207463A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074620u, 3, true) + CPUTiming.FetchCycles(0x02074640u, 4, true);
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = ctx.R13 + 128u; // ADD: R0 = R13 + 128
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x02074649u;
                Recomp.PushActiveCall(0x02074648u);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074648u)) return;
            resume_02074648:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074640u, 12, true) + CPUTiming.FetchCycles(0x02074660u, 15, true);
                Memory.Write16(ctx.R5 + 14u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 12u); // LDRSH: r0 = [r4 + 12]
                Memory.Write16(ctx.R5 + 8u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r0 = [r4 + 10]
                Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = ctx.R13 + 216u; // ADD: R0 = R13 + 216
                ctx.R0 = ctx.R0 + 2u; // ADD: R0 = R0 + 2
                ctx.R0 = Memory.Read8(ctx.R0 + 12u); // LDRB: r0
                Memory.Write16(ctx.R5 + 10u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r0 = [r4 + 18]
                Memory.Write16(ctx.R5 + 18u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = ctx.R13 + 216u; // ADD: R0 = R13 + 216
                ctx.R0 = ctx.R0 + 2u; // ADD: R0 = R0 + 2
                // Table lookup: the signed halfword at sp+226 is multiplied by 12 and used as a
                // byte offset into the table at 0x020EB645. A halfword of 3 gives offset 36, so
                // the byte at 0x020EB645+36 is read. A negative halfword gives an offset that
                // wraps in the 32-bit addition.
                ctx.R1 = Loads.Halfword(ctx.R0 + 8u); // LDRSH: r1 = [r0 + 8]
                ctx.R0 = 12u; // MOV: R0 = 12
                uint add_a33 = ctx.R1, add_b33 = 0u;
                uint add_r33 = add_a33 + add_b33;
                ctx.C = add_r33 < add_a33;
                ctx.V = (int)((add_a33 ^ add_r33) & (add_b33 ^ add_r33)) < 0;
                ctx.R2 = add_r33;
                uint prod33 = ctx.R0 * ctx.R2; // MUL: R2 *= R0
                ctx.R2 = prod33;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074804u);
                ctx.R0 = 0x020EB645u; // LDR: R0 = 34518597
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2); // LDRB: r0
                Memory.Write16(ctx.R5 + 12u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 8u); // LDRB: r0
                Memory.Write16(ctx.R5 + 20u, (ushort)ctx.R0); // STRH: r0
                ctx.R0 = Loads.Halfword(ctx.R4 + 14u); // LDRSH: r0 = [r4 + 14]
                Memory.Write16(ctx.R5 + 22u, (ushort)ctx.R0); // STRH: r0
                uint mov_v33 = 0u;
                ctx.N = (int)mov_v33 < 0;
                ctx.Z = mov_v33 == 0u;
                ctx.R0 = mov_v33; // MOV: R0 = 0
                Memory.Write16(ctx.R5 + 24u, (ushort)ctx.R0); // STRH: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207453Eu, true);
                goto resume_0207453E;
            // Path B, reached when R0 was zero. It writes 2 to the halfword at 0x0219E288+2. A
            // null R4 skips the buffer and selector calls and treats the selector as 0 at
            // 0207469C.
            resume_0207467E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074660u, 1, true) + CPUTiming.FetchCycles(0x02074680u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020747FCu);
                ctx.R0 = 0x0219E288u; // LDR: R0 = 35250824
                ctx.R1 = 2u; // MOV: R1 = 2
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1); // STRH: r1
                ctx.Z = ctx.R4 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207469Au, true);
                    goto resume_0207469A;
                }
                // With R4 set, FUN_02035AE4 runs on the buffer at sp+240 with the [R4] halfword,
                // and the byte at sp+242 goes to FUN_02073788. R5 = sp+240 is only a scratch
                // pointer here; FUN_02073908's result replaces it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074680u, 5, true);
                ctx.R1 = Loads.Halfword(ctx.R4); // LDRSH: r1 = [r4]
                ctx.R5 = ctx.R13 + 240u; // ADD: R5 = R13 + 240
                uint add_a34 = ctx.R5, add_b34 = 0u;
                uint add_r34 = add_a34 + add_b34;
                ctx.N = (int)add_r34 < 0;
                ctx.Z = add_r34 == 0u;
                ctx.C = add_r34 < add_a34;
                ctx.V = (int)((add_a34 ^ add_r34) & (add_b34 ^ add_r34)) < 0;
                ctx.R0 = add_r34;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4u, true);
                ctx.R14 = 0x02074693u;
                Recomp.PushActiveCall(0x02074692u);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074692u)) return;
            resume_02074692:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074680u, 3, true);
                ctx.R0 = Memory.Read8(ctx.R5 + 2u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073788u, true);
                ctx.R14 = 0x02074699u;
                Recomp.PushActiveCall(0x02074698u);
                Funcs.FUN_02073788(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074698u)) return;
            resume_02074698:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074680u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207469Cu, true);
                goto resume_0207469C;
            resume_0207469A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074680u, 1, true);
                ctx.R0 = 0u; // MOV: R0 = 0
            // R0 holds either the FUN_02073788 result or 0 for a null R4. A nonzero value goes
            // straight to FUN_02073908. A zero value first reads the word at 0x0219E288+8. If that
            // word is also zero, FUN_02073908 still runs; otherwise one array entry is marked and
            // the function returns.
            resume_0207469C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074680u, 2, true);
                uint cmp_a38 = ctx.R0, cmp_b38 = 0u;
                uint cmp_r38 = cmp_a38 - cmp_b38;
                ctx.N = (int)cmp_r38 < 0;
                ctx.Z = cmp_r38 == 0u;
                ctx.C = cmp_a38 >= cmp_b38;
                ctx.V = (int)((cmp_a38 ^ cmp_b38) & (cmp_a38 ^ cmp_r38)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020746B8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020746A0u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020747FCu);
                    ctx.R1 = 0x0219E288u; // LDR: R1 = 35250824
                    ctx.R1 = Loads.Word(ctx.R1 + 8u); // LDR: r1
                    uint cmp_a38b = ctx.R1, cmp_b38b = 0u;
                    uint cmp_r38b = cmp_a38b - cmp_b38b;
                    ctx.N = (int)cmp_r38b < 0;
                    ctx.Z = cmp_r38b == 0u;
                    ctx.C = cmp_a38b >= cmp_b38b;
                    ctx.V = (int)((cmp_a38b ^ cmp_b38b) & (cmp_a38b ^ cmp_r38b)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020746B8u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020746A0u, 8, true);
                        // Marks entry R1 of the array whose base is the word at 0x0219E1EC. The
                        // entry address is base + 48*R1, and 1 is written at +16. For R1 = 3, the
                        // entry is base+144 and the word at base+160 becomes 1. This route exits
                        // without calling FUN_02073908.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074808u);
                        ctx.R0 = 0x0219E1ECu; // LDR: R0 = 35250668
                        ctx.R3 = 1u; // MOV: R3 = 1
                        ctx.R2 = Loads.Word(ctx.R0); // LDR: r2
                        ctx.R0 = 48u; // MOV: R0 = 48
                        uint prod38 = ctx.R1 * ctx.R0; // MUL: R0 *= R1
                        ctx.R0 = prod38;
                        uint add_a38 = ctx.R2, add_b38 = ctx.R0;
                        uint add_r38 = add_a38 + add_b38;
                        ctx.N = (int)add_r38 < 0;
                        ctx.Z = add_r38 == 0u;
                        ctx.C = add_r38 < add_a38;
                        ctx.V = (int)((add_a38 ^ add_r38) & (add_b38 ^ add_r38)) < 0;
                        ctx.R0 = add_r38;
                        Memory.Write32(ctx.R0 + 16u, ctx.R3); // STR: r3
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02074A00u, true);
                        goto resume_02074A00;
                    }
                }
            // FUN_02073908's result becomes R5, the object that every remaining path-B step writes
            // into, including +16 on each way out.
            resume_020746B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746A0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073908u, true);
                ctx.R14 = 0x020746BDu;
                Recomp.PushActiveCall(0x020746BCu);
                Funcs.FUN_02073908(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020746BCu)) return;
            resume_020746BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746A0u, 2, true) + CPUTiming.FetchCycles(0x020746C0u, 1, true);
                ctx.R5 = ctx.R0; // MOV: R5 = R0
                // A null R4 or a zero [R4] halfword takes the short branch at 020746C8. Otherwise
                // R7 keeps the nonzero halfword, and the dispatch at 020746E0 runs. R7's fixed
                // address from entry is dropped here.
                ctx.Z = ctx.R4 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020746C8u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020746C0u, 3, true);
                    ctx.R7 = Loads.Halfword(ctx.R4); // LDRSH: r7 = [r4]
                    ctx.Z = ctx.R7 == 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020746E0u, true);
                        goto resume_020746E0;
                    }
                }
            // Short branch: the word at [R5] becomes a 0/1 flag, with any nonzero value becoming
            // 1. A zero word exits immediately. A nonzero word stores 1 at R5+16 and exits; this
            // is the same field 020749E2 writes on the long branch.
            resume_020746C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746C0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5); // LDR: r0 = [r5]
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020746D2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020746C0u, 2, true);
                    ctx.R0 = 1u; // MOV: R0 = 1
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020746D4u, true);
                    goto resume_020746D4;
                }
            resume_020746D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746C0u, 1, true);
                ctx.R0 = 0u; // MOV: R0 = 0
            resume_020746D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746C0u, 2, true);
                uint cmp_a43 = ctx.R0, cmp_b43 = 0u;
                uint cmp_r43 = cmp_a43 - cmp_b43;
                ctx.N = (int)cmp_r43 < 0;
                ctx.Z = cmp_r43 == 0u;
                ctx.C = cmp_a43 >= cmp_b43;
                ctx.V = (int)((cmp_a43 ^ cmp_b43) & (cmp_a43 ^ cmp_r43)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020746DAu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020746C0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074A00u, true);
                    goto resume_02074A00;
                }
            resume_020746DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746C0u, 3, true);
                uint mov_v44 = 1u;
                ctx.N = (int)mov_v44 < 0;
                ctx.Z = mov_v44 == 0u;
                ctx.R0 = mov_v44; // MOV: R0 = 1
                Memory.Write32(ctx.R5 + 16u, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02074A00u, true);
                goto resume_02074A00;
            // The long branch of path B mirrors path A's start, using the buffer at sp+16 and R7
            // in place of sp+128 and R6. FUN_02035AE4 runs with the halfword, then FUN_020738E8
            // runs when the halfword is not negative, then FUN_02073788 runs on the byte at sp+18.
            resume_020746E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746E0u, 4, true);
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                uint add_a45 = ctx.R7, add_b45 = 0u;
                uint add_r45 = add_a45 + add_b45;
                ctx.N = (int)add_r45 < 0;
                ctx.Z = add_r45 == 0u;
                ctx.C = add_r45 < add_a45;
                ctx.V = (int)((add_a45 ^ add_r45) & (add_b45 ^ add_r45)) < 0;
                ctx.R1 = add_r45;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4u, true);
                ctx.R14 = 0x020746E9u;
                Recomp.PushActiveCall(0x020746E8u);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020746E8u)) return;
            resume_020746E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746E0u, 2, true);
                // R7 is known to be nonzero here, so only its sign decides whether FUN_020738E8
                // runs.
                uint cmp_a46 = ctx.R7, cmp_b46 = 0u;
                uint cmp_r46 = cmp_a46 - cmp_b46;
                ctx.N = (int)cmp_r46 < 0;
                ctx.Z = cmp_r46 == 0u;
                ctx.C = cmp_a46 >= cmp_b46;
                ctx.V = (int)((cmp_a46 ^ cmp_b46) & (cmp_a46 ^ cmp_r46)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020746F2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020746E0u, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074800u);
                    ctx.R0 = 0x0219E418u; // LDR: R0 = 35251224
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020738E8u, true);
                    ctx.R14 = 0x020746F3u;
                    Recomp.PushActiveCall(0x020746F2u);
                    Funcs.FUN_020738E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020746F2u)) return;
                }
            resume_020746F2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746E0u, 4, true);
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073788u, true);
                ctx.R14 = 0x020746FBu;
                Recomp.PushActiveCall(0x020746FAu);
                Funcs.FUN_02073788(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020746FAu)) return;
            resume_020746FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020746E0u, 3, true);
                // This is the same 4..8 range check as in path A, with only Z and C computed
                // because nothing else is tested. An out-of-range selector goes to 020749E2, not
                // straight to the exit, so R5+16 is still written.
                ctx.R0 = ctx.R0 - 4u; // SUB: R0 -= 4
                uint cmp_a48 = ctx.R0, cmp_b48 = 4u;
                uint cmp_r48 = cmp_a48 - cmp_b48;
                ctx.Z = cmp_r48 == 0u;
                ctx.C = cmp_a48 >= cmp_b48;
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074702u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02074700u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020749E2u, true);
                    goto resume_020749E2;
                }
            resume_02074702:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074700u, 6, true);
                // Second jump table of the same shape. Entry i is the signed halfword at
                // 0x0207470E+2i, added to 0x02074710; for i = 1, the entry is read at 0x02074710.
                // Unlisted targets throw SwitchError with the dispatch address 0x0207470C.
                uint add_a49 = ctx.R0, add_b49 = ctx.R0;
                uint add_r49 = add_a49 + add_b49;
                ctx.V = (int)((add_a49 ^ add_r49) & (add_b49 ^ add_r49)) < 0;
                ctx.R0 = add_r49;
                ctx.R0 = ctx.R0 + 0x02074708u; // ADD: R0 += PC
                ctx.R0 = Loads.Halfword(ctx.R0 + 6u); // LDRSH: r0
                ctx.R0 = ctx.R0 << 16;
                uint ext49 = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)ext49 < 0;
                ctx.Z = ext49 == 0u;
                ctx.C = (ctx.R0 & 0x8000u) != 0u;
                ctx.R0 = ext49; // ASR: r0
                uint jump49 = 0x02074710u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump49, true);
                switch (jump49 & ~1u)
                {
                    case 0x02074718u: goto resume_02074718;
                    case 0x02074770u: goto resume_02074770;
                    case 0x0207480Cu: goto resume_0207480C;
                    case 0x0207487Cu: goto resume_0207487C;
                    case 0x02074942u: goto resume_02074942;
                    default: throw Recomp.SwitchError("FUN_020744D0", 0x0207470Cu, jump49);
                }
            // Each path-B case gets its object through the same pattern with a case number N (222
            // here, then 221, 220, 219, 217). FUN_0206A5FC(R5, 1, N) runs first. If it returns 0,
            // FUN_0206A638(R5, 0) runs, then FUN_0206BF14(R5, 1, N) gives R6 and [sp+4] is set to
            // 1. Otherwise FUN_0206BF90(R5) gives R6. R6 carries N across the calls until it is
            // passed as R2.
            resume_02074718:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074700u, 4, true) + CPUTiming.FetchCycles(0x02074720u, 2, true);
                uint add_a50 = ctx.R5, add_b50 = 0u;
                uint add_r50 = add_a50 + add_b50;
                ctx.C = add_r50 < add_a50;
                ctx.V = (int)((add_a50 ^ add_r50) & (add_b50 ^ add_r50)) < 0;
                ctx.R0 = add_r50;
                ctx.R1 = 1u; // MOV: R1 = 1
                ctx.R2 = 222u; // MOV: R2 = 222
                uint mov_v50 = 222u;
                ctx.N = (int)mov_v50 < 0;
                ctx.Z = mov_v50 == 0u;
                ctx.R6 = mov_v50; // MOV: R6 = 222
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A5FCu, true);
                ctx.R14 = 0x02074725u;
                Recomp.PushActiveCall(0x02074724u);
                Funcs.FUN_0206A5FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074724u)) return;
            resume_02074724:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074720u, 2, true);
                // A nonzero result from FUN_0206A5FC takes the one-call route through FUN_0206BF90
                // at 02074742. Only the zero route writes [sp+4].
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074742u, true);
                    goto resume_02074742;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074720u, 4, true);
                uint add_a51 = ctx.R5, add_b51 = 0u;
                uint add_r51 = add_a51 + add_b51;
                ctx.C = add_r51 < add_a51;
                ctx.V = (int)((add_a51 ^ add_r51) & (add_b51 ^ add_r51)) < 0;
                ctx.R0 = add_r51;
                uint mov_v51 = 0u;
                ctx.N = (int)mov_v51 < 0;
                ctx.Z = mov_v51 == 0u;
                ctx.R1 = mov_v51; // MOV: R1 = 0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x02074731u;
                Recomp.PushActiveCall(0x02074730u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074730u)) return;
            resume_02074730:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074720u, 5, true);
                ctx.R0 = ctx.R5; // MOV: R0 = R5
                ctx.R1 = 1u; // MOV: R1 = 1
                uint add_a52 = ctx.R6, add_b52 = 0u;
                uint add_r52 = add_a52 + add_b52;
                ctx.N = (int)add_r52 < 0;
                ctx.Z = add_r52 == 0u;
                ctx.C = add_r52 < add_a52;
                ctx.V = (int)((add_a52 ^ add_r52) & (add_b52 ^ add_r52)) < 0;
                ctx.R2 = add_r52;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x0207473Bu;
                Recomp.PushActiveCall(0x0207473Au);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207473Au)) return;
            resume_0207473A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074720u, 3, true) + CPUTiming.FetchCycles(0x02074740u, 1, true);
                uint add_a53 = ctx.R0, add_b53 = 0u;
                uint add_r53 = add_a53 + add_b53;
                ctx.C = add_r53 < add_a53;
                ctx.V = (int)((add_a53 ^ add_r53) & (add_b53 ^ add_r53)) < 0;
                ctx.R6 = add_r53;
                uint mov_v53 = 1u;
                ctx.N = (int)mov_v53 < 0;
                ctx.Z = mov_v53 == 0u;
                ctx.R0 = mov_v53; // MOV: R0 = 1
                // [sp+4] = 1 arms the final step at 020749EA, which writes -10 to R5+20 and calls
                // FUN_0206A638(R5, 1).
                Memory.Write32(ctx.R13 + 4u, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207474Au, true);
                goto resume_0207474A;
            resume_02074742:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074740u, 3, true);
                uint add_a54 = ctx.R5, add_b54 = 0u;
                uint add_r54 = add_a54 + add_b54;
                ctx.N = (int)add_r54 < 0;
                ctx.Z = add_r54 == 0u;
                ctx.C = add_r54 < add_a54;
                ctx.V = (int)((add_a54 ^ add_r54) & (add_b54 ^ add_r54)) < 0;
                ctx.R0 = add_r54;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x02074749u;
                Recomp.PushActiveCall(0x02074748u);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074748u)) return;
            resume_02074748:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074740u, 1, true);
                uint add_a55 = ctx.R0, add_b55 = 0u;
                uint add_r55 = add_a55 + add_b55;
                ctx.N = (int)add_r55 < 0;
                ctx.Z = add_r55 == 0u;
                ctx.C = add_r55 < add_a55;
                ctx.V = (int)((add_a55 ^ add_r55) & (add_b55 ^ add_r55)) < 0;
                ctx.R6 = add_r55;
            // Fields shared by every path-B case: R6+12 gets R7 (the [R4] halfword), R6+60 gets
            // the FUN_020737DC result for the byte at R4+9, and R6+108 gets the byte at sp+18.
            resume_0207474A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074740u, 4, true);
                Memory.Write32(ctx.R6 + 12u, ctx.R7); // STR: r7
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x02074753u;
                Recomp.PushActiveCall(0x02074752u);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074752u)) return;
            resume_02074752:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074740u, 7, true) + CPUTiming.FetchCycles(0x02074760u, 8, true);
                Memory.Write32(ctx.R6 + 60u, ctx.R0); // STR: r0
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Memory.Write32(ctx.R6 + 108u, ctx.R0); // STR: r0
                // R6+208 is cleared by advancing R6 itself. R6 is not read again before the
                // epilogue restores it, so the advance has no later effect.
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r1 = [r4 + 18]
                ctx.R0 = ctx.R0 + 156u; // ADD: R0 = R0 + 156
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R0 = ctx.R0 + 204u; // ADD: R0 = R0 + 204
                Memory.Write32(ctx.R0, ctx.R7); // STR: r7
                ctx.R0 = 0u; // MOV: R0 = 0
                ctx.R6 = ctx.R6 + 208u; // ADD: R6 = R6 + 208
                Memory.Write32(ctx.R6, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020749E2u, true);
                goto resume_020749E2;
            // Case 221: FUN_02075F7C runs with R0 = sp+32 and R1 = sp+16 (the buffer FUN_02035AE4
            // used), then the object pattern runs with N = 221.
            resume_02074770:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074760u, 4, true);
                ctx.R0 = ctx.R13 + 32u; // ADD: R0 = R13 + 32
                ctx.R1 = ctx.R13 + 16u; // ADD: R1 = R13 + 16
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F7Cu, true);
                ctx.R14 = 0x02074779u;
                Recomp.PushActiveCall(0x02074778u);
                Funcs.FUN_02075F7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074778u)) return;
            resume_02074778:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074760u, 4, true) + CPUTiming.FetchCycles(0x02074780u, 2, true);
                uint add_a59 = ctx.R5, add_b59 = 0u;
                uint add_r59 = add_a59 + add_b59;
                ctx.C = add_r59 < add_a59;
                ctx.V = (int)((add_a59 ^ add_r59) & (add_b59 ^ add_r59)) < 0;
                ctx.R0 = add_r59;
                ctx.R1 = 1u; // MOV: R1 = 1
                ctx.R2 = 221u; // MOV: R2 = 221
                uint mov_v59 = 221u;
                ctx.N = (int)mov_v59 < 0;
                ctx.Z = mov_v59 == 0u;
                ctx.R6 = mov_v59; // MOV: R6 = 221
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A5FCu, true);
                ctx.R14 = 0x02074785u;
                Recomp.PushActiveCall(0x02074784u);
                Funcs.FUN_0206A5FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074784u)) return;
            resume_02074784:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074780u, 2, true);
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020747A2u, true);
                    goto resume_020747A2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074780u, 4, true);
                uint add_a60 = ctx.R5, add_b60 = 0u;
                uint add_r60 = add_a60 + add_b60;
                ctx.C = add_r60 < add_a60;
                ctx.V = (int)((add_a60 ^ add_r60) & (add_b60 ^ add_r60)) < 0;
                ctx.R0 = add_r60;
                uint mov_v60 = 0u;
                ctx.N = (int)mov_v60 < 0;
                ctx.Z = mov_v60 == 0u;
                ctx.R1 = mov_v60; // MOV: R1 = 0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x02074791u;
                Recomp.PushActiveCall(0x02074790u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074790u)) return;
            resume_02074790:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074780u, 5, true);
                ctx.R0 = ctx.R5; // MOV: R0 = R5
                ctx.R1 = 1u; // MOV: R1 = 1
                uint add_a61 = ctx.R6, add_b61 = 0u;
                uint add_r61 = add_a61 + add_b61;
                ctx.N = (int)add_r61 < 0;
                ctx.Z = add_r61 == 0u;
                ctx.C = add_r61 < add_a61;
                ctx.V = (int)((add_a61 ^ add_r61) & (add_b61 ^ add_r61)) < 0;
                ctx.R2 = add_r61;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x0207479Bu;
                Recomp.PushActiveCall(0x0207479Au);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207479Au)) return;
            resume_0207479A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074780u, 3, true) + CPUTiming.FetchCycles(0x020747A0u, 1, true);
                uint add_a62 = ctx.R0, add_b62 = 0u;
                uint add_r62 = add_a62 + add_b62;
                ctx.C = add_r62 < add_a62;
                ctx.V = (int)((add_a62 ^ add_r62) & (add_b62 ^ add_r62)) < 0;
                ctx.R6 = add_r62;
                uint mov_v62 = 1u;
                ctx.N = (int)mov_v62 < 0;
                ctx.Z = mov_v62 == 0u;
                ctx.R0 = mov_v62; // MOV: R0 = 1
                Memory.Write32(ctx.R13 + 4u, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020747AAu, true);
                goto resume_020747AA;
            resume_020747A2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020747A0u, 3, true);
                uint add_a63 = ctx.R5, add_b63 = 0u;
                uint add_r63 = add_a63 + add_b63;
                ctx.N = (int)add_r63 < 0;
                ctx.Z = add_r63 == 0u;
                ctx.C = add_r63 < add_a63;
                ctx.V = (int)((add_a63 ^ add_r63) & (add_b63 ^ add_r63)) < 0;
                ctx.R0 = add_r63;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x020747A9u;
                Recomp.PushActiveCall(0x020747A8u);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020747A8u)) return;
            resume_020747A8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020747A0u, 1, true);
                uint add_a64 = ctx.R0, add_b64 = 0u;
                uint add_r64 = add_a64 + add_b64;
                ctx.N = (int)add_r64 < 0;
                ctx.Z = add_r64 == 0u;
                ctx.C = add_r64 < add_a64;
                ctx.V = (int)((add_a64 ^ add_r64) & (add_b64 ^ add_r64)) < 0;
                ctx.R6 = add_r64;
            resume_020747AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020747A0u, 4, true);
                // These are the same three shared fields as at 0207474A, written to this case's R6
                // object.
                Memory.Write32(ctx.R6 + 12u, ctx.R7); // STR: r7
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x020747B3u;
                Recomp.PushActiveCall(0x020747B2u);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020747B2u)) return;
            resume_020747B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020747A0u, 7, true);
                Memory.Write32(ctx.R6 + 60u, ctx.R0); // STR: r0
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Memory.Write32(ctx.R6 + 108u, ctx.R0); // STR: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x020747C1u;
                Recomp.PushActiveCall(0x020747C0u);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020747C0u)) return;
            resume_020747C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020747C0u, 16, true) + CPUTiming.FetchCycles(0x020747E0u, 7, true);
                ctx.R1 = ctx.R6; // MOV: R1 = R6
                ctx.R1 = ctx.R1 + 156u; // ADD: R1 = R1 + 156
                Memory.Write32(ctx.R1, ctx.R0); // STR: r0
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 12u); // LDRSH: r1 = [r4 + 12]
                ctx.R0 = ctx.R0 + 204u; // ADD: R0 = R0 + 204
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r1 = [r4 + 10]
                ctx.R0 = ctx.R0 + 252u; // ADD: R0 = R0 + 252
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                // The value 75 << 2 gives 300, and R0 and R1 are then advanced to 348 and 396 for
                // the next two stores, all relative to R6.
                ctx.R1 = 75u; // MOV: R1 = 75
                ctx.R0 = Loads.Halfword(ctx.R4 + 14u); // LDRSH: r0 = [r4 + 14]
                ctx.R1 = ctx.R1 << 2; // LSL: R1 <<= 2
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0); // STR: r0
                ctx.R0 = ctx.R1; // MOV: R0 = R1
                ctx.R2 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r2 = [r4 + 18]
                ctx.R0 = ctx.R0 + 48u; // ADD: R0 = R0 + 48
                ctx.R1 = ctx.R1 + 96u; // ADD: R1 = R1 + 96
                Memory.Write32(ctx.R6 + ctx.R0, ctx.R2); // STR: r2
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                ctx.R0 = Memory.Read8(ctx.R0 + 26u); // LDRB: r0
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0); // STR: r0
            // Join point for cases 221, 220 and 219 (219 arrives after its loop). MVN of 29 gives
            // 0xFFFFFFE2, which is -30, stored at R5+28. Case 217 stores the same value itself as
            // 12 - 42.
            resume_020747EE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020747E0u, 4, true);
                Recomp.NoteBlock(ctx, 0x020747EEu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020747EEu);
                }
                ctx.R0 = 29u; // MOV: R0 = 29
                ctx.R0 = ~ctx.R0; // MVN: R0 = ~R0
                Memory.Write32(ctx.R5 + 28u, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020749E2u, true);
                goto resume_020749E2;
            // Case 220: FUN_02075F14 runs with R0 = sp+44 and R1 = sp+16, then the object pattern
            // runs with N = 220.
            resume_0207480C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074800u, 4, true);
                ctx.R0 = ctx.R13 + 44u; // ADD: R0 = R13 + 44
                ctx.R1 = ctx.R13 + 16u; // ADD: R1 = R13 + 16
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, true);
                ctx.R14 = 0x02074815u;
                Recomp.PushActiveCall(0x02074814u);
                Funcs.FUN_02075F14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074814u)) return;
            resume_02074814:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074800u, 6, true);
                uint add_a70 = ctx.R5, add_b70 = 0u;
                uint add_r70 = add_a70 + add_b70;
                ctx.C = add_r70 < add_a70;
                ctx.V = (int)((add_a70 ^ add_r70) & (add_b70 ^ add_r70)) < 0;
                ctx.R0 = add_r70;
                ctx.R1 = 1u; // MOV: R1 = 1
                ctx.R2 = 220u; // MOV: R2 = 220
                uint mov_v70 = 220u;
                ctx.N = (int)mov_v70 < 0;
                ctx.Z = mov_v70 == 0u;
                ctx.R6 = mov_v70; // MOV: R6 = 220
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A5FCu, true);
                ctx.R14 = 0x02074821u;
                Recomp.PushActiveCall(0x02074820u);
                Funcs.FUN_0206A5FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074820u)) return;
            resume_02074820:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074820u, 2, true);
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207483Eu, true);
                    goto resume_0207483E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074820u, 4, true);
                uint add_a71 = ctx.R5, add_b71 = 0u;
                uint add_r71 = add_a71 + add_b71;
                ctx.C = add_r71 < add_a71;
                ctx.V = (int)((add_a71 ^ add_r71) & (add_b71 ^ add_r71)) < 0;
                ctx.R0 = add_r71;
                uint mov_v71 = 0u;
                ctx.N = (int)mov_v71 < 0;
                ctx.Z = mov_v71 == 0u;
                ctx.R1 = mov_v71; // MOV: R1 = 0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x0207482Du;
                Recomp.PushActiveCall(0x0207482Cu);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207482Cu)) return;
            resume_0207482C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074820u, 5, true);
                ctx.R0 = ctx.R5; // MOV: R0 = R5
                ctx.R1 = 1u; // MOV: R1 = 1
                uint add_a72 = ctx.R6, add_b72 = 0u;
                uint add_r72 = add_a72 + add_b72;
                ctx.N = (int)add_r72 < 0;
                ctx.Z = add_r72 == 0u;
                ctx.C = add_r72 < add_a72;
                ctx.V = (int)((add_a72 ^ add_r72) & (add_b72 ^ add_r72)) < 0;
                ctx.R2 = add_r72;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x02074837u;
                Recomp.PushActiveCall(0x02074836u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074836u)) return;
            resume_02074836:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074820u, 4, true);
                uint add_a73 = ctx.R0, add_b73 = 0u;
                uint add_r73 = add_a73 + add_b73;
                ctx.C = add_r73 < add_a73;
                ctx.V = (int)((add_a73 ^ add_r73) & (add_b73 ^ add_r73)) < 0;
                ctx.R6 = add_r73;
                uint mov_v73 = 1u;
                ctx.N = (int)mov_v73 < 0;
                ctx.Z = mov_v73 == 0u;
                ctx.R0 = mov_v73; // MOV: R0 = 1
                Memory.Write32(ctx.R13 + 4u, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02074846u, true);
                goto resume_02074846;
            resume_0207483E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074820u, 1, true) + CPUTiming.FetchCycles(0x02074840u, 2, true);
                uint add_a74 = ctx.R5, add_b74 = 0u;
                uint add_r74 = add_a74 + add_b74;
                ctx.N = (int)add_r74 < 0;
                ctx.Z = add_r74 == 0u;
                ctx.C = add_r74 < add_a74;
                ctx.V = (int)((add_a74 ^ add_r74) & (add_b74 ^ add_r74)) < 0;
                ctx.R0 = add_r74;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x02074845u;
                Recomp.PushActiveCall(0x02074844u);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074844u)) return;
            resume_02074844:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074840u, 1, true);
                uint add_a75 = ctx.R0, add_b75 = 0u;
                uint add_r75 = add_a75 + add_b75;
                ctx.N = (int)add_r75 < 0;
                ctx.Z = add_r75 == 0u;
                ctx.C = add_r75 < add_a75;
                ctx.V = (int)((add_a75 ^ add_r75) & (add_b75 ^ add_r75)) < 0;
                ctx.R6 = add_r75;
            resume_02074846:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074840u, 4, true);
                // These are the same three shared fields as at 0207474A, written to this case's R6
                // object.
                Memory.Write32(ctx.R6 + 12u, ctx.R7); // STR: r7
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x0207484Fu;
                Recomp.PushActiveCall(0x0207484Eu);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207484Eu)) return;
            resume_0207484E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074840u, 7, true);
                Memory.Write32(ctx.R6 + 60u, ctx.R0); // STR: r0
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Memory.Write32(ctx.R6 + 108u, ctx.R0); // STR: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x0207485Du;
                Recomp.PushActiveCall(0x0207485Cu);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207485Cu)) return;
            resume_0207485C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074840u, 2, true) + CPUTiming.FetchCycles(0x02074860u, 14, true);
                ctx.R1 = ctx.R6; // MOV: R1 = R6
                ctx.R1 = ctx.R1 + 156u; // ADD: R1 = R1 + 156
                Memory.Write32(ctx.R1, ctx.R0); // STR: r0
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 12u); // LDRSH: r1 = [r4 + 12]
                ctx.R0 = ctx.R0 + 204u; // ADD: R0 = R0 + 204
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r1 = [r4 + 10]
                ctx.R0 = ctx.R0 + 252u; // ADD: R0 = R0 + 252
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = 75u; // MOV: R0 = 75
                ctx.R1 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r1 = [r4 + 18]
                ctx.R0 = ctx.R0 << 2; // LSL: R0 <<= 2
                Memory.Write32(ctx.R6 + ctx.R0, ctx.R1); // STR: r1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020747EEu, true);
                goto resume_020747EE;
            // Case 219: FUN_02075FE4 runs with R0 = sp+54 and R1 = sp+16. The byte at sp+105 and
            // five 6-byte entries from sp+58 are read back, the same relative layout path A uses
            // around sp+166.
            resume_0207487C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074860u, 2, true) + CPUTiming.FetchCycles(0x02074880u, 3, true);
                ctx.R0 = ctx.R13 + 52u; // ADD: R0 = R13 + 52
                uint add_a79 = ctx.R0, add_b79 = 2u;
                uint add_r79 = add_a79 + add_b79;
                ctx.N = (int)add_r79 < 0;
                ctx.Z = add_r79 == 0u;
                ctx.C = add_r79 < add_a79;
                ctx.V = (int)((add_a79 ^ add_r79) & (add_b79 ^ add_r79)) < 0;
                ctx.R0 = add_r79;
                ctx.R1 = ctx.R13 + 16u; // ADD: R1 = R13 + 16
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4u, true);
                ctx.R14 = 0x02074887u;
                Recomp.PushActiveCall(0x02074886u);
                Funcs.FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074886u)) return;
            resume_02074886:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074880u, 6, true);
                uint add_a80 = ctx.R5, add_b80 = 0u;
                uint add_r80 = add_a80 + add_b80;
                ctx.C = add_r80 < add_a80;
                ctx.V = (int)((add_a80 ^ add_r80) & (add_b80 ^ add_r80)) < 0;
                ctx.R0 = add_r80;
                ctx.R1 = 1u; // MOV: R1 = 1
                ctx.R2 = 219u; // MOV: R2 = 219
                uint mov_v80 = 219u;
                ctx.N = (int)mov_v80 < 0;
                ctx.Z = mov_v80 == 0u;
                ctx.R6 = mov_v80; // MOV: R6 = 219
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A5FCu, true);
                ctx.R14 = 0x02074893u;
                Recomp.PushActiveCall(0x02074892u);
                Funcs.FUN_0206A5FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074892u)) return;
            resume_02074892:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074880u, 2, true);
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020748B0u, true);
                    goto resume_020748B0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074880u, 4, true);
                uint add_a81 = ctx.R5, add_b81 = 0u;
                uint add_r81 = add_a81 + add_b81;
                ctx.C = add_r81 < add_a81;
                ctx.V = (int)((add_a81 ^ add_r81) & (add_b81 ^ add_r81)) < 0;
                ctx.R0 = add_r81;
                uint mov_v81 = 0u;
                ctx.N = (int)mov_v81 < 0;
                ctx.Z = mov_v81 == 0u;
                ctx.R1 = mov_v81; // MOV: R1 = 0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x0207489Fu;
                Recomp.PushActiveCall(0x0207489Eu);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207489Eu)) return;
            resume_0207489E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074880u, 1, true) + CPUTiming.FetchCycles(0x020748A0u, 4, true);
                ctx.R0 = ctx.R5; // MOV: R0 = R5
                ctx.R1 = 1u; // MOV: R1 = 1
                uint add_a82 = ctx.R6, add_b82 = 0u;
                uint add_r82 = add_a82 + add_b82;
                ctx.N = (int)add_r82 < 0;
                ctx.Z = add_r82 == 0u;
                ctx.C = add_r82 < add_a82;
                ctx.V = (int)((add_a82 ^ add_r82) & (add_b82 ^ add_r82)) < 0;
                ctx.R2 = add_r82;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x020748A9u;
                Recomp.PushActiveCall(0x020748A8u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020748A8u)) return;
            resume_020748A8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020748A0u, 4, true);
                uint add_a83 = ctx.R0, add_b83 = 0u;
                uint add_r83 = add_a83 + add_b83;
                ctx.C = add_r83 < add_a83;
                ctx.V = (int)((add_a83 ^ add_r83) & (add_b83 ^ add_r83)) < 0;
                ctx.R6 = add_r83;
                uint mov_v83 = 1u;
                ctx.N = (int)mov_v83 < 0;
                ctx.Z = mov_v83 == 0u;
                ctx.R0 = mov_v83; // MOV: R0 = 1
                Memory.Write32(ctx.R13 + 4u, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020748B8u, true);
                goto resume_020748B8;
            resume_020748B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020748A0u, 3, true);
                uint add_a84 = ctx.R5, add_b84 = 0u;
                uint add_r84 = add_a84 + add_b84;
                ctx.N = (int)add_r84 < 0;
                ctx.Z = add_r84 == 0u;
                ctx.C = add_r84 < add_a84;
                ctx.V = (int)((add_a84 ^ add_r84) & (add_b84 ^ add_r84)) < 0;
                ctx.R0 = add_r84;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x020748B7u;
                Recomp.PushActiveCall(0x020748B6u);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020748B6u)) return;
            resume_020748B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020748A0u, 1, true);
                uint add_a85 = ctx.R0, add_b85 = 0u;
                uint add_r85 = add_a85 + add_b85;
                ctx.N = (int)add_r85 < 0;
                ctx.Z = add_r85 == 0u;
                ctx.C = add_r85 < add_a85;
                ctx.V = (int)((add_a85 ^ add_r85) & (add_b85 ^ add_r85)) < 0;
                ctx.R6 = add_r85;
            resume_020748B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020748A0u, 4, true);
                // These are the same three shared fields as at 0207474A, written to this case's R6
                // object.
                Memory.Write32(ctx.R6 + 12u, ctx.R7); // STR: r7
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x020748C1u;
                Recomp.PushActiveCall(0x020748C0u);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020748C0u)) return;
            resume_020748C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020748C0u, 7, true);
                Memory.Write32(ctx.R6 + 60u, ctx.R0); // STR: r0
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Memory.Write32(ctx.R6 + 108u, ctx.R0); // STR: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x020748CFu;
                Recomp.PushActiveCall(0x020748CEu);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020748CEu)) return;
            resume_020748CE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020748C0u, 9, true) + CPUTiming.FetchCycles(0x020748E0u, 12, true);
                ctx.R1 = ctx.R6; // MOV: R1 = R6
                ctx.R1 = ctx.R1 + 156u; // ADD: R1 = R1 + 156
                Memory.Write32(ctx.R1, ctx.R0); // STR: r0
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r1 = [r4 + 10]
                ctx.R0 = ctx.R0 + 204u; // ADD: R0 = R0 + 204
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r1 = [r4 + 18]
                ctx.R0 = ctx.R0 + 252u; // ADD: R0 = R0 + 252
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = ctx.R13 + 84u; // ADD: R0 = R13 + 84
                uint add_a88 = ctx.R0, add_b88 = 2u;
                uint add_r88 = add_a88 + add_b88;
                ctx.V = (int)((add_a88 ^ add_r88) & (add_b88 ^ add_r88)) < 0;
                ctx.R0 = add_r88;
                ctx.R1 = Memory.Read8(ctx.R0 + 19u); // LDRB: r1
                ctx.R0 = 75u; // MOV: R0 = 75
                uint shift88 = ctx.R0 << 2; // LSL: R0 <<= 2
                ctx.N = (int)shift88 < 0;
                ctx.Z = shift88 == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = shift88;
                // [sp+12] caches the base offset 300, because R0 and R1 are overwritten by the two
                // calls that follow. It is advanced to 492 before the loop.
                Memory.Write32(ctx.R13 + 12u, ctx.R0); // STR: r0
                Memory.Write32(ctx.R6 + ctx.R0, ctx.R1); // STR: r1
                // The third argument saved at [sp] on entry goes to FUN_02073798. The result is
                // stored at R6+348 (300+48).
                ctx.R0 = Loads.Word(ctx.R13); // LDR: r0 = [sp]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073798u, true);
                ctx.R14 = 0x020748F9u;
                Recomp.PushActiveCall(0x020748F8u);
                Funcs.FUN_02073798(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020748F8u)) return;
            resume_020748F8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020748E0u, 4, true) + CPUTiming.FetchCycles(0x02074900u, 2, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12u); // LDR: r1 = [sp + 12]
                uint add_a89 = ctx.R1, add_b89 = 48u;
                uint add_r89 = add_a89 + add_b89;
                ctx.N = (int)add_r89 < 0;
                ctx.Z = add_r89 == 0u;
                ctx.C = add_r89 < add_a89;
                ctx.V = (int)((add_a89 ^ add_r89) & (add_b89 ^ add_r89)) < 0;
                ctx.R1 = add_r89;
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0); // STR: r0
                // FUN_0207385C gets the same [sp] argument. Its result is stored at R6+396
                // (300+96), then [R4+14] is stored at R6+444.
                ctx.R0 = Loads.Word(ctx.R13); // LDR: r0 = [sp]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207385Cu, true);
                ctx.R14 = 0x02074905u;
                Recomp.PushActiveCall(0x02074904u);
                Funcs.FUN_0207385C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074904u)) return;
            resume_02074904:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074900u, 14, true) + CPUTiming.FetchCycles(0x02074920u, 1, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12u); // LDR: r1 = [sp + 12]
                ctx.R1 = ctx.R1 + 96u; // ADD: R1 = R1 + 96
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0); // STR: r0
                ctx.R1 = Loads.Halfword(ctx.R4 + 14u); // LDRSH: r1 = [r4 + 14]
                ctx.R0 = Loads.Word(ctx.R13 + 12u); // LDR: r0 = [sp + 12]
                // R4 is reused as the loop counter, since the R1 structure is not read again on
                // this route. [sp+8] = sp+58 is the first 6-byte entry, and [sp+12] becomes 492
                // (300+192).
                ctx.R4 = 0u; // MOV: R4 = 0
                ctx.R0 = ctx.R0 + 144u; // ADD: R0 = R0 + 144
                Memory.Write32(ctx.R6 + ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = ctx.R13 + 52u; // ADD: R0 = R13 + 52
                ctx.R0 = ctx.R0 + 2u; // ADD: R0 = R0 + 2
                ctx.R0 = ctx.R0 + 4u; // ADD: R0 = R0 + 4
                Memory.Write32(ctx.R13 + 8u, ctx.R0); // STR: r0
                ctx.R0 = Loads.Word(ctx.R13 + 12u); // LDR: r0 = [sp + 12]
                ctx.R0 = ctx.R0 + 192u; // ADD: R0 = R0 + 192
                Memory.Write32(ctx.R13 + 12u, ctx.R0); // STR: r0
            // Five-pass loop with i in R4 = 0..4. FUN_0207388C gets sp+58 + 6i, and its word
            // result is stored at R6 + 492 + 48i. For i = 2, the argument is sp+70 and the store
            // lands at R6+588. The entry base and offset are reloaded from the stack, because
            // R0–R3 do not survive the call.
            resume_02074922:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074920u, 7, true);
                Recomp.NoteBlock(ctx, 0x02074922u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02074922u);
                }
                ctx.R0 = 6u; // MOV: R0 = 6
                ctx.R1 = ctx.R4; // MOV: R1 = R4
                uint prod91 = ctx.R0 * ctx.R1; // MUL: R1 *= R0
                ctx.R1 = prod91;
                ctx.R0 = Loads.Word(ctx.R13 + 8u); // LDR: r0 = [sp + 8]
                uint add_a91 = ctx.R0, add_b91 = ctx.R1;
                uint add_r91 = add_a91 + add_b91;
                ctx.N = (int)add_r91 < 0;
                ctx.Z = add_r91 == 0u;
                ctx.C = add_r91 < add_a91;
                ctx.V = (int)((add_a91 ^ add_r91) & (add_b91 ^ add_r91)) < 0;
                ctx.R0 = add_r91;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207388Cu, true);
                ctx.R14 = 0x02074931u;
                Recomp.PushActiveCall(0x02074930u);
                Funcs.FUN_0207388C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074930u)) return;
            resume_02074930:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074920u, 8, true);
                // The row offset is 48*i plus the cached 492, so i = 4 writes R6+684, the last
                // slot.
                ctx.R1 = 48u; // MOV: R1 = 48
                uint prod92 = ctx.R4 * ctx.R1; // MUL: R1 *= R4
                ctx.R1 = prod92;
                ctx.R2 = ctx.R6 + ctx.R1; // ADD: R2 = R6 + R1
                ctx.R1 = Loads.Word(ctx.R13 + 12u); // LDR: r1 = [sp + 12]
                // R4 is incremented after the row offset is formed, so pass i writes row i. The
                // signed test exits when R4 reaches 5 and then joins 020747EE.
                ctx.R4 = ctx.R4 + 1u; // ADD: R4 = R4 + 1
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R0); // STR: r0
                uint cmp_a92 = ctx.R4, cmp_b92 = 5u;
                uint cmp_r92 = cmp_a92 - cmp_b92;
                ctx.N = (int)cmp_r92 < 0;
                ctx.V = (int)((cmp_a92 ^ cmp_b92) & (cmp_a92 ^ cmp_r92)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074922u, true);
                    goto resume_02074922;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074940u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020747EEu, true);
                goto resume_020747EE;
            // Case 217: FUN_02075EAC runs with R0 = sp+106 and R1 = sp+16. The byte at sp+118 and
            // the signed halfword at sp+114 are read back, matching path A's use of sp+230 and
            // sp+226.
            resume_02074942:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074940u, 5, true);
                ctx.R0 = ctx.R13 + 104u; // ADD: R0 = R13 + 104
                uint add_a93 = ctx.R0, add_b93 = 2u;
                uint add_r93 = add_a93 + add_b93;
                ctx.N = (int)add_r93 < 0;
                ctx.Z = add_r93 == 0u;
                ctx.C = add_r93 < add_a93;
                ctx.V = (int)((add_a93 ^ add_r93) & (add_b93 ^ add_r93)) < 0;
                ctx.R0 = add_r93;
                ctx.R1 = ctx.R13 + 16u; // ADD: R1 = R13 + 16
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075EACu, true);
                ctx.R14 = 0x0207494Du;
                Recomp.PushActiveCall(0x0207494Cu);
                Funcs.FUN_02075EAC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207494Cu)) return;
            resume_0207494C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074940u, 6, true);
                uint add_a94 = ctx.R5, add_b94 = 0u;
                uint add_r94 = add_a94 + add_b94;
                ctx.C = add_r94 < add_a94;
                ctx.V = (int)((add_a94 ^ add_r94) & (add_b94 ^ add_r94)) < 0;
                ctx.R0 = add_r94;
                ctx.R1 = 1u; // MOV: R1 = 1
                ctx.R2 = 217u; // MOV: R2 = 217
                uint mov_v94 = 217u;
                ctx.N = (int)mov_v94 < 0;
                ctx.Z = mov_v94 == 0u;
                ctx.R6 = mov_v94; // MOV: R6 = 217
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A5FCu, true);
                ctx.R14 = 0x02074959u;
                Recomp.PushActiveCall(0x02074958u);
                Funcs.FUN_0206A5FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074958u)) return;
            resume_02074958:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074940u, 2, true);
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074976u, true);
                    goto resume_02074976;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074940u, 2, true) + CPUTiming.FetchCycles(0x02074960u, 2, true);
                uint add_a95 = ctx.R5, add_b95 = 0u;
                uint add_r95 = add_a95 + add_b95;
                ctx.C = add_r95 < add_a95;
                ctx.V = (int)((add_a95 ^ add_r95) & (add_b95 ^ add_r95)) < 0;
                ctx.R0 = add_r95;
                uint mov_v95 = 0u;
                ctx.N = (int)mov_v95 < 0;
                ctx.Z = mov_v95 == 0u;
                ctx.R1 = mov_v95; // MOV: R1 = 0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x02074965u;
                Recomp.PushActiveCall(0x02074964u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074964u)) return;
            resume_02074964:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074960u, 5, true);
                ctx.R0 = ctx.R5; // MOV: R0 = R5
                ctx.R1 = 1u; // MOV: R1 = 1
                uint add_a96 = ctx.R6, add_b96 = 0u;
                uint add_r96 = add_a96 + add_b96;
                ctx.N = (int)add_r96 < 0;
                ctx.Z = add_r96 == 0u;
                ctx.C = add_r96 < add_a96;
                ctx.V = (int)((add_a96 ^ add_r96) & (add_b96 ^ add_r96)) < 0;
                ctx.R2 = add_r96;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x0207496Fu;
                Recomp.PushActiveCall(0x0207496Eu);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207496Eu)) return;
            resume_0207496E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074960u, 4, true);
                uint add_a97 = ctx.R0, add_b97 = 0u;
                uint add_r97 = add_a97 + add_b97;
                ctx.C = add_r97 < add_a97;
                ctx.V = (int)((add_a97 ^ add_r97) & (add_b97 ^ add_r97)) < 0;
                ctx.R6 = add_r97;
                uint mov_v97 = 1u;
                ctx.N = (int)mov_v97 < 0;
                ctx.Z = mov_v97 == 0u;
                ctx.R0 = mov_v97; // MOV: R0 = 1
                Memory.Write32(ctx.R13 + 4u, ctx.R0); // STR: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207497Eu, true);
                goto resume_0207497E;
            resume_02074976:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074960u, 3, true);
                uint add_a98 = ctx.R5, add_b98 = 0u;
                uint add_r98 = add_a98 + add_b98;
                ctx.N = (int)add_r98 < 0;
                ctx.Z = add_r98 == 0u;
                ctx.C = add_r98 < add_a98;
                ctx.V = (int)((add_a98 ^ add_r98) & (add_b98 ^ add_r98)) < 0;
                ctx.R0 = add_r98;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x0207497Du;
                Recomp.PushActiveCall(0x0207497Cu);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207497Cu)) return;
            resume_0207497C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074960u, 1, true);
                uint add_a99 = ctx.R0, add_b99 = 0u;
                uint add_r99 = add_a99 + add_b99;
                ctx.N = (int)add_r99 < 0;
                ctx.Z = add_r99 == 0u;
                ctx.C = add_r99 < add_a99;
                ctx.V = (int)((add_a99 ^ add_r99) & (add_b99 ^ add_r99)) < 0;
                ctx.R6 = add_r99;
            resume_0207497E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074960u, 1, true) + CPUTiming.FetchCycles(0x02074980u, 3, true);
                // These are the same three shared fields as at 0207474A, written to this case's R6
                // object.
                Memory.Write32(ctx.R6 + 12u, ctx.R7); // STR: r7
                ctx.R0 = Memory.Read8(ctx.R4 + 9u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020737DCu, true);
                ctx.R14 = 0x02074987u;
                Recomp.PushActiveCall(0x02074986u);
                Funcs.FUN_020737DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074986u)) return;
            resume_02074986:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074980u, 7, true);
                Memory.Write32(ctx.R6 + 60u, ctx.R0); // STR: r0
                ctx.R0 = ctx.R13 + 16u; // ADD: R0 = R13 + 16
                ctx.R0 = Memory.Read8(ctx.R0 + 2u); // LDRB: r0
                Memory.Write32(ctx.R6 + 108u, ctx.R0); // STR: r0
                ctx.R0 = Memory.Read8(ctx.R4 + 6u); // LDRB: r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073848u, true);
                ctx.R14 = 0x02074995u;
                Recomp.PushActiveCall(0x02074994u);
                Funcs.FUN_02073848(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074994u)) return;
            resume_02074994:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074980u, 6, true) + CPUTiming.FetchCycles(0x020749A0u, 16, true) + CPUTiming.FetchCycles(0x020749C0u, 16, true) + CPUTiming.FetchCycles(0x020749E0u, 1, true);
                ctx.R1 = ctx.R6; // MOV: R1 = R6
                ctx.R1 = ctx.R1 + 156u; // ADD: R1 = R1 + 156
                Memory.Write32(ctx.R1, ctx.R0); // STR: r0
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R3 = ctx.R13 + 104u; // ADD: R3 = R13 + 104
                ctx.R1 = Loads.Halfword(ctx.R4 + 12u); // LDRSH: r1 = [r4 + 12]
                ctx.R0 = ctx.R0 + 204u; // ADD: R0 = R0 + 204
                ctx.R3 = ctx.R3 + 2u; // ADD: R3 = R3 + 2
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = ctx.R6; // MOV: R0 = R6
                ctx.R1 = Loads.Halfword(ctx.R4 + 10u); // LDRSH: r1 = [r4 + 10]
                ctx.R0 = ctx.R0 + 252u; // ADD: R0 = R0 + 252
                Memory.Write32(ctx.R0, ctx.R1); // STR: r1
                ctx.R0 = 75u; // MOV: R0 = 75
                ctx.R1 = Memory.Read8(ctx.R3 + 12u); // LDRB: r1
                ctx.R0 = ctx.R0 << 2; // LSL: R0 <<= 2
                Memory.Write32(ctx.R6 + ctx.R0, ctx.R1); // STR: r1
                ctx.R1 = ctx.R0; // MOV: R1 = R0
                ctx.R2 = Loads.Halfword(ctx.R4 + 18u); // LDRSH: r2 = [r4 + 18]
                ctx.R1 = ctx.R1 + 48u; // ADD: R1 = R1 + 48
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R2); // STR: r2
                // This is the same 12-byte-stride lookup into 0x020EB645 as path A; a halfword of
                // 3 reads offset 36. R3 is then reused: 12 - 42 wraps to 0xFFFFFFE2 (-30).
                ctx.R2 = Loads.Halfword(ctx.R3 + 8u); // LDRSH: r2 = [r3 + 8]
                ctx.R3 = 12u; // MOV: R3 = 12
                ctx.R1 = ctx.R2; // MOV: R1 = R2
                uint prod102 = ctx.R3 * ctx.R1; // MUL: R1 *= R3
                ctx.R1 = prod102;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074A04u);
                ctx.R2 = 0x020EB645u; // LDR: R2 = 34518597
                ctx.R3 = ctx.R3 - 42u; // SUB: R3 -= 42
                ctx.R2 = Memory.Read8(ctx.R2 + ctx.R1); // LDRB: r2
                ctx.R1 = ctx.R0; // MOV: R1 = R0
                ctx.R1 = ctx.R1 + 96u; // ADD: R1 = R1 + 96
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R2); // STR: r2
                ctx.R1 = ctx.R0; // MOV: R1 = R0
                ctx.R2 = Memory.Read8(ctx.R4 + 8u); // LDRB: r2
                ctx.R1 = ctx.R1 + 144u; // ADD: R1 = R1 + 144
                ctx.R0 = ctx.R0 + 192u; // ADD: R0 = R0 + 192
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R2); // STR: r2
                ctx.R1 = Loads.Halfword(ctx.R4 + 14u); // LDRSH: r1 = [r4 + 14]
                Memory.Write32(ctx.R6 + ctx.R0, ctx.R1); // STR: r1
                // R3 still holds -30 from the subtraction above, so case 217 writes the same R5+28
                // value as 020747EE without jumping there.
                Memory.Write32(ctx.R5 + 28u, ctx.R3); // STR: r3
            // Writes 1 to R5+16 when R7 is zero and 0 otherwise. In normal flow this point is
            // reached only from the long branch, where R7 holds the nonzero [R4] halfword, so 0 is
            // written.
            resume_020749E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020749E0u, 3, true);
                ctx.R0 = 1u; // MOV: R0 = 1
                ctx.Z = ctx.R7 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020749EAu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020749E0u, 1, true);
                    ctx.R0 = 0u; // MOV: R0 = 0
                }
            resume_020749EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020749E0u, 4, true);
                Memory.Write32(ctx.R5 + 16u, ctx.R0); // STR: r0
                // [sp+4] is set to 1 only on the zero-result route of FUN_0206A5FC. When it is
                // nonzero, R5+20 gets ~9 = 0xFFFFFFF6 (-10), and FUN_0206A638(R5, 1) runs before
                // the exit.
                ctx.R0 = Loads.Word(ctx.R13 + 4u); // LDR: r0 = [sp + 4]
                uint cmp_a104 = ctx.R0, cmp_b104 = 0u;
                uint cmp_r104 = cmp_a104 - cmp_b104;
                ctx.N = (int)cmp_r104 < 0;
                ctx.Z = cmp_r104 == 0u;
                ctx.C = cmp_a104 >= cmp_b104;
                ctx.V = (int)((cmp_a104 ^ cmp_b104) & (cmp_a104 ^ cmp_r104)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074A00u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020749E0u, 7, true);
                    ctx.R0 = 9u; // MOV: R0 = 9
                    ctx.R0 = ~ctx.R0; // MVN: R0 = ~R0
                    Memory.Write32(ctx.R5 + 20u, ctx.R0); // STR: r0
                    uint add_a104 = ctx.R5, add_b104 = 0u;
                    uint add_r104 = add_a104 + add_b104;
                    ctx.C = add_r104 < add_a104;
                    ctx.V = (int)((add_a104 ^ add_r104) & (add_b104 ^ add_r104)) < 0;
                    ctx.R0 = add_r104;
                    uint mov_v104 = 1u;
                    ctx.N = (int)mov_v104 < 0;
                    ctx.Z = mov_v104 == 0u;
                    ctx.R1 = mov_v104; // MOV: R1 = 1
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                    ctx.R14 = 0x02074A01u;
                    Recomp.PushActiveCall(0x02074A00u);
                    Funcs.FUN_0206A638(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074A00u)) return;
                }
            // Epilogue for every path: one extra cycle plus two fetches are charged, then sp is
            // raised by 256. r3–r7 and the saved lr are read back from the six words the prologue
            // stored. Because the return address is read from guest memory, whatever that slot
            // holds now decides where control goes.
            resume_02074A00:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02074A00u, 2, true);
                ctx.R13 = ctx.R13 + 256u; // ADD: R13 += 256
                uint pop_addr = ctx.R13;
                ctx.R3 = Memory.Read32(pop_addr); // POP: r3
                ctx.R4 = Memory.Read32(pop_addr + 4u); // POP: r4
                ctx.R5 = Memory.Read32(pop_addr + 8u); // POP: r5
                ctx.R6 = Memory.Read32(pop_addr + 12u); // POP: r6
                ctx.R7 = Memory.Read32(pop_addr + 16u); // POP: r7
                uint ret_addr = Memory.Read32(pop_addr + 20u); // POP: pc
                // As in the prologue, the six-word transfer is credited back through
                // SequentialSaving, here with false as the third argument.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr, 6, false);
                // sp ends 24 above the popped block, which is exactly its value on entry, so the
                // caller sees its stack unchanged.
                ctx.R13 = pop_addr + 24u;
                // Bit 0 of the return address picks Thumb or ARM timing for the jump. An address
                // equal to __entry is the ordinary return. An address matching a label in this
                // body re-enters there, as if the guest had branched to it.
                Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1u) != 0u);
                uint ret_target = ret_addr & ~1u;
                if (ret_target == __entry) goto resume_exit;
                switch (ret_target)
                {
                    case 0x020744E0u: goto resume_020744E0;
                    case 0x020744FAu: goto resume_020744FA;
                    case 0x0207450Au: goto resume_0207450A;
                    case 0x02074520u: goto resume_02074520;
                    case 0x0207453Eu: goto resume_0207453E;
                    case 0x02074546u: goto resume_02074546;
                    case 0x02074584u: goto resume_02074584;
                    case 0x020745B8u: goto resume_020745B8;
                    case 0x02074608u: goto resume_02074608;
                    case 0x02074620u: goto resume_02074620;
                    case 0x0207467Eu: goto resume_0207467E;
                    case 0x0207469Au: goto resume_0207469A;
                    case 0x0207469Cu: goto resume_0207469C;
                    case 0x020746B8u: goto resume_020746B8;
                    case 0x020746C8u: goto resume_020746C8;
                    case 0x020746D2u: goto resume_020746D2;
                    case 0x020746D4u: goto resume_020746D4;
                    case 0x020746DAu: goto resume_020746DA;
                    case 0x020746E0u: goto resume_020746E0;
                    case 0x020746F2u: goto resume_020746F2;
                    case 0x02074702u: goto resume_02074702;
                    case 0x02074718u: goto resume_02074718;
                    case 0x02074742u: goto resume_02074742;
                    case 0x0207474Au: goto resume_0207474A;
                    case 0x02074770u: goto resume_02074770;
                    case 0x020747A2u: goto resume_020747A2;
                    case 0x020747AAu: goto resume_020747AA;
                    case 0x020747EEu: goto resume_020747EE;
                    case 0x0207480Cu: goto resume_0207480C;
                    case 0x0207483Eu: goto resume_0207483E;
                    case 0x02074846u: goto resume_02074846;
                    case 0x0207487Cu: goto resume_0207487C;
                    case 0x020748B0u: goto resume_020748B0;
                    case 0x020748B8u: goto resume_020748B8;
                    case 0x02074922u: goto resume_02074922;
                    case 0x02074942u: goto resume_02074942;
                    case 0x02074976u: goto resume_02074976;
                    case 0x0207497Eu: goto resume_0207497E;
                    case 0x020749E2u: goto resume_020749E2;
                    case 0x020749EAu: goto resume_020749EA;
                    case 0x02074A00u: goto resume_02074A00;
                }
                // This unsigned range test covers 0x020744D2 through 0x02074A07 (0x020744D2 + 1334
                // = 0x02074A08). An address in that range with no label throws JumpError; for
                // example, 0x02074600 gives 302 and throws. An address below 0x020744D2 wraps to a
                // large value and fails the test.
                if (ret_target - 0x020744D2u < 1334u)
                {
                    throw Recomp.JumpError("FUN_020744D0", 0x02074A02u, ret_addr);
                }
                // Any other target lies outside this body. IndirectJump is given the context and
                // ret_addr. TailJump then gets the lr captured before that jump and __entry, and
                // control falls into resume_exit.
                uint saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret_addr);
                Recomp.TailJump(ctx, saved_lr, __entry);
            // Bit 5 of CPSR is the Thumb (T) bit. On exit it is rebuilt from bit 0 of the return
            // address, and every other bit of CPSR is kept.
            resume_exit:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret_addr & 1u) << 5), 255);
            }
        }
    }
}
