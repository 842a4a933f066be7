/*
 * Eight routines run ARM9 Thumb code against a RecompContext. Each one reads and writes its
 * registers and flags, uses Memory and Loads for stack and data, and adds CPUTiming costs to
 * Scheduler.Cycles, calling HandleEvents once that total reaches Scheduler.NextEvent. Each routine
 * keeps the R14 it was entered with, bit 0 cleared, in fnAddr; at return a matching address
 * returns plainly and any other goes through IndirectJump and TailJump, with most routines first
 * throwing JumpError for addresses inside their own code. Routines that call others save R4 or R3
 * and R14 in an 8-byte stack frame and restore both at the end. A taken TakePendingResume jumps
 * straight to a marked point, mostly just after a call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
using static Recomp;

public static partial class Funcs {

    public static partial class Original {

        // 02025760
        public static void FUN_02025760(RecompContext ctx) {
            NoteEntry((uint)0x02025760);
            // fnAddr is the R14 held at entry with bit 0 cleared, and the final pop compares
            // against it; for example R14 = 0x0200ABCD gives fnAddr = 0x0200ABCC.
            uint fnAddr = ctx.R14 & ~1u;
            // When TakePendingResume accepts one of these points, the push and the steps before it
            // are not re-run, so the closing pop reads the frame pushed on the earlier pass.
            if (HasPendingResume) {
                if (TakePendingResume(0x02025768u)) goto resume_2025768;  // bl FUN_020251DC
                if (TakePendingResume(0x02025772u)) goto resume_2025772;  // bl FUN_02025390
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025760, 4, true);
            NoteBlock(ctx, (uint)0x02025760);
            // Events that are due are handled before any instruction of this block changes
            // registers or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x02025760);
            {// Set r4,r14 = push8(r4,r14)
                // R4 goes to the lower word and R14 four bytes above it, the layout the closing
                // pop reads back; R13 is lowered only after both writes, e.g. 0x02100000 becomes
                // 0x020FFFF8.
                uint oldSp = ctx.R13;
                uint newSp = oldSp - 8u;
                Memory.Write32( newSp + 0u, ctx.R4 );
                Memory.Write32( newSp + 4u, ctx.R14 );
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
                ctx.R13 = oldSp - 8u;
            }
            {// adds r4,r0,#0x00
                uint op1 = ctx.R0;
                uint op2 = 0u;
                uint res = op1 + op2;
                // Adding zero leaves res equal to op1, so C and V always end false while N and Z
                // follow R0; for example R0 = 0x80000000 gives N = 1 and Z = 0.
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op1;
                ctx.V = ((int)((op1 ^ res) & (op2 ^ res)) < 0);
                ctx.R4 = res;
            }
            // R14 is set to 0x02025769, the return point 0x02025768 with bit 0 set, before
            // FUN_020251DC runs.
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x020251DC, true);  // mov r14,0x02025769 ; b FUN_020251dc
            ctx.R14 = (uint)0x02025769;
            // PushActiveCall gets the return point before the call, and PopActiveCall runs as soon
            // as it comes back, ahead of the unwinding check.
            PushActiveCall((uint)0x02025768);
            Funcs.FUN_020251DC(ctx);
            PopActiveCall();
            // While unwinding, the routine returns at once unless TryResumeAt accepts 0x02025768;
            // that early return leaves the saved frame on the stack and R13 lowered.
            if (IsUnwinding && !TryResumeAt(0x02025768u)) return;
        resume_2025768:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025760, 5, true);
            {// adds r0,r4,#0x00 (non-constant target)
                // Only C and V are recomputed here, both false for an add of zero; N and Z keep
                // what FUN_020251DC left.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint res = op1 + op2;
                ctx.C = res < op1; ctx.V = ((int)((op1 ^ res) & (op2 ^ res)) < 0);
                ctx.R0 = res;
            }
            {// immediate
                ctx.R1 = (uint)0x00000000;
            }
            {// ands r2,r1,0x00
                // ANDing with zero makes R2 = 0, so N ends false and Z true; C and V are
                // untouched. FUN_02025390 thus gets R0 = the entry R0 kept in R4, R1 = 0 and R2 =
                // 0.
                uint op1 = ctx.R1;
                uint res = op1 & 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R2 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02025390, true);  // mov r14,0x02025773 ; b FUN_02025390
            ctx.R14 = (uint)0x02025773;
            PushActiveCall((uint)0x02025772);
            Funcs.FUN_02025390(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02025772u)) return;
        resume_2025772:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles((uint)0x02025760, 1, true);
            // popped_r14 lives outside the pop block because the T flag update after it reads bit
            // 0 of the same value.
            uint popped_r14;
            {// Load.Word (Unknown)
                uint addr = ctx.R13;
                // R4 is restored from the frame pushed at entry, the saved R14 comes from the word
                // above, and R13 moves back up by 8.
                ctx.R4 = Memory.Read32( addr + 0 );
                popped_r14 = Memory.Read32( addr + 4 );
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_r14, (popped_r14 & 1) != 0);
                if ((popped_r14 & ~1u) != fnAddr) {
                    // A popped address in 0x02025762..0x02025773, inside this routine after its
                    // first instruction, raises JumpError instead of a jump; any other mismatch
                    // goes to IndirectJump, then TailJump with the R14 held before it.
                    if ((popped_r14 & ~1u) >= (uint)0x02025762 && (popped_r14 & ~1u) < (uint)0x02025774)
                        throw JumpError("FUN_02025760", (uint)0x02025772, popped_r14);
                    {
                        uint tmp_r14 = ctx.R14; IndirectJump(ctx, popped_r14); TailJump(ctx, tmp_r14, fnAddr);
                    }
                }
            }
            {// cpsr.T = r14 bit 0
                // Bit 5 of CPSR is the T flag, and here it follows bit 0 of the return address. For
                // example, the return address = 0x02025769 gives T = 1.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_r14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }

        // 02025774
        public static void FUN_02025774(RecompContext ctx) {
            NoteEntry((uint)0x02025774);
            uint fnAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025760, 1, true);
            NoteBlock(ctx, (uint)0x02025774);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x02025774);
            {// bx r14
                // fnAddr came from this same R14 at entry, so the indirect path below runs only if
                // R14 changed during NoteBlock or HandleEvents.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != fnAddr) {
                    uint tmp_r14 = ctx.R14; IndirectJump(ctx, target); TailJump(ctx, tmp_r14, fnAddr);
                }
            }
            {// cpsr.T = r14 bit 0
                // For example R14 = 0x0200ABCC clears T and 0x0200ABCD sets it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }

        // 02025778
        public static void FUN_02025778(RecompContext ctx) {
            NoteEntry((uint)0x02025778);
            uint fnAddr = ctx.R14 & ~1u;
            // The block is skipped only when a resume at 0x02025780 is pending and taken, leaving
            // just the work from the pop onward.
            if (!HasPendingResume || !TakePendingResume(0x02025780u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025760, 4, true);
                NoteBlock(ctx, (uint)0x02025778);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x02025778);
                {// Set r4,r14 = push8(r4,r14)
                    uint oldSp = ctx.R13;
                    uint newSp = oldSp - 8u;
                    Memory.Write32( newSp + 0u, ctx.R4 );
                    Memory.Write32( newSp + 4u, ctx.R14 );
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
                    ctx.R13 = oldSp - 8u;
                }
                {// adds r4,r0,#0x00
                    uint op1 = ctx.R0;
                    uint op2 = 0u;
                    uint res = op1 + op2;
                    ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op1;
                    ctx.V = ((int)((op1 ^ res) & (op2 ^ res)) < 0);
                    ctx.R4 = res;
                }
                // FUN_0205799C receives R0 unchanged, and R4 keeps a copy so it can be handed back
                // in R0 afterwards.
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x0205799C, true);  // mov r14,0x02025781 ; b FUN_0205799C
                ctx.R14 = (uint)0x02025781;
                PushActiveCall((uint)0x02025780);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025780u)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles((uint)0x02025780, 2, true);
            {// adds r0,r4,#0x00
                // R0 gets back the entry R0 saved in R4, so the routine returns its argument; as
                // in the first adds, C and V end false.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint res = op1 + op2;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op1;
                ctx.V = ((int)((op1 ^ res) & (op2 ^ res)) < 0);
                ctx.R0 = res;
            }
            uint popped_r14;
            {// Load.Word (Unknown)
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32( addr + 0 );
                popped_r14 = Memory.Read32( addr + 4 );
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_r14, (popped_r14 & 1) != 0);
                if ((popped_r14 & ~1u) != fnAddr) {
                    // Addresses 0x0202577A..0x02025783 lie inside this routine and raise JumpError
                    // instead of an indirect jump.
                    if ((popped_r14 & ~1u) >= (uint)0x0202577A && (popped_r14 & ~1u) < (uint)0x02025784)
                        throw JumpError("FUN_02025778", (uint)0x02025782, popped_r14);
                    {
                        uint tmp_r14 = ctx.R14; IndirectJump(ctx, popped_r14); TailJump(ctx, tmp_r14, fnAddr);
                    }
                }
            }
            {// cpsr.T = r14 bit 0
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_r14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }

        // 02025784
        public static void FUN_02025784(RecompContext ctx) {
            NoteEntry((uint)0x02025784);
            uint fnAddr = ctx.R14 & ~1u;
            // A taken resume at 0x0202578C skips everything up to and including the indirect call.
            if (!HasPendingResume || !TakePendingResume(0x0202578Cu)) {
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025780, 4, true);
                NoteBlock(ctx, (uint)0x02025784);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x02025784);
                {// Set r3,r14 = push8(r3,r14)
                    uint oldSp = ctx.R13;
                    uint newSp = oldSp - 8u;
                    Memory.Write32( newSp + 0u, ctx.R3 );
                    Memory.Write32( newSp + 4u, ctx.R14 );
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
                    ctx.R13 = oldSp - 8u;
                }
                {// ldr r2,[r0]
                    // The call target comes from two loads: first the word at R0, then the word 8
                    // bytes past the address that load returned.
                    ctx.R2 = Loads.Word(ctx.R0);
                }
                {// Load.Word (Signed+0x08) => r2
                    ctx.R2 = Loads.Word(ctx.R2 + (uint)0x00000008);
                }
                {// blx r2
                    // R14 = 0x0202578D is set before the routine returned by LookupFunc is
                    // invoked, so the return point is 0x0202578C; unlike the direct calls, no
                    // PushActiveCall bracket is used.
                    uint target = ctx.R2;
                    ctx.R14 = (uint)0x0202578D;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    LookupFunc(target).Invoke(ctx);
                    if (IsUnwinding && !TryResumeAt(0x0202578Cu)) return;
                }
            }
            uint popped_r14;
            // The loop repeats only when the popped address is 0x0202578C, this routine's own
            // point after the blx; the pop then runs again with R13 already 8 higher, reading the
            // next two stack words into R3 and the return address.
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles((uint)0x02025780, 1, true);
                {// Load.Word (Unknown)
                    uint addr = ctx.R13;
                    ctx.R3 = Memory.Read32( addr + 0 );
                    popped_r14 = Memory.Read32( addr + 4 );
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = addr + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popped_r14, (popped_r14 & 1) != 0);
                    if ((popped_r14 & ~1u) != fnAddr) {
                        if ((popped_r14 & ~1u) == (uint)0x0202578C)
                            continue;
                        // Other addresses in 0x02025786..0x0202578D raise JumpError; outside that
                        // range IndirectJump and TailJump take over.
                        if ((popped_r14 & ~1u) >= (uint)0x02025786 && (popped_r14 & ~1u) < (uint)0x0202578E)
                            throw JumpError("FUN_02025784", (uint)0x0202578C, popped_r14);
                        {
                            uint tmp_r14 = ctx.R14; IndirectJump(ctx, popped_r14); TailJump(ctx, tmp_r14, fnAddr);
                        }
                    }
                }
                // The loop is left after a plain return or after the indirect jump has run.
                break;
            }
            {// cpsr.T = r14 bit 0
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_r14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }

        // 02025790
        public static void FUN_02025790(RecompContext ctx) {
            NoteEntry((uint)0x02025790);
            uint fnAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025780, 1, true);
            NoteBlock(ctx, (uint)0x02025790);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x02025790);
            {// bx r14
                // As in FUN_02025774, fnAddr came from this R14 at entry, so the indirect path
                // runs only if R14 changed in between.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != fnAddr) {
                    uint tmp_r14 = ctx.R14; IndirectJump(ctx, target); TailJump(ctx, tmp_r14, fnAddr);
                }
            }
            {// cpsr.T = r14 bit 0
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }

        // 02025794
        public static void FUN_02025794(RecompContext ctx) {
            NoteEntry((uint)0x02025794);
            uint fnAddr = ctx.R14 & ~1u;
            // 0x020257A2 is the join after the zero check, while 0x020257AC and 0x020257B2 follow
            // the two calls.
            if (HasPendingResume) {
                if (TakePendingResume(0x020257A2u)) goto resume_20257A2;  // beq 0x020257a2
                if (TakePendingResume(0x020257ACu)) goto resume_20257AC;  // bl FUN_02024848
                if (TakePendingResume(0x020257B2u)) goto resume_20257B2;  // bl FUN_0205799C
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025780, 5, true);
            NoteBlock(ctx, (uint)0x02025794);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x02025794);
            {// Set r4,r14 = push8(r4,r14)
                uint oldSp = ctx.R13;
                uint newSp = oldSp - 8u;
                Memory.Write32( newSp + 0u, ctx.R4 );
                Memory.Write32( newSp + 4u, ctx.R14 );
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
                ctx.R13 = oldSp - 8u;
            }
            {// mov r4,r0
                // R4 keeps the pointer that arrived in R0 for the whole routine, and the code
                // reads it again after each call, so both calls must leave R4 unchanged.
                ctx.R4 = ctx.R0;
            }
            {// Load.Word (Signed+0x10) => r1
                // R1 = word at R4 + 0x10; when it is zero, the store through it is skipped.
                ctx.R1 = Loads.Word(ctx.R4 + (uint)0x00000010);
            }
            {// r1 == 0
                // Only Z is set here; N, C and V keep earlier values.
                ctx.Z = ctx.R1 == 0u;
            }
            if (ctx.Z) {// beq 0x020257a2
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x020257A2, true);
            } else {
                // The fall-through path pays for two fetched instructions, while the taken branch
                // pays only the jump.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02025780, 1, true) + CPUTiming.FetchCycles((uint)0x020257A0, 1, true);
                // This mov writes no flags, and the word at address R1 is then set to 0; for
                // example [R4+0x10] = 0x02200000 clears the word at 0x02200000.
                ctx.R0 = 0u;
                {// str r0,[r1]
                    uint addr = ctx.R1;
                    uint val = ctx.R0;
                    Memory.Write32(addr, val);
                }
            }
        // Both paths of the zero check meet here, as do a taken resume at 0x020257A2 and a popped
        // return address of 0x020257A2.
        resume_20257A2:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x020257A0, 5, true);
            // Only the pool read at 0x020257B8 is charged; the constant goes into R0 directly
            // without reading memory.
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020257B8);
            {// ldr r0,=0x020faa8c
                ctx.R0 = 0x020FAA8Cu;
            }
            {// str r0,[r4,0x00]
                // The constant becomes the word at offset 0 of R4 before R4 is passed in R0 to
                // FUN_02024848.
                uint addr = (uint)(ctx.R4 + 0x00000000);
                uint val = ctx.R0;
                Memory.Write32(addr, val);
            }
            {// adds r0,r4,#0x00 (non-constant target)
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint res = op1 + op2;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op1;
                ctx.V = ((int)((op1 ^ res) & (op2 ^ res)) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02024848, true);  // mov r14,0x020257ad ; b FUN_02024848
            ctx.R14 = (uint)0x020257AD;
            PushActiveCall((uint)0x020257AC);
            Funcs.FUN_02024848(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020257ACu)) return;
        resume_20257AC:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x020257A0, 3, true);
            {// adds r0,r4,#0x00
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint res = op1 + op2;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op1;
                ctx.V = ((int)((op1 ^ res) & (op2 ^ res)) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x0205799C, true);  // mov r14,0x020257b3 ; b FUN_0205799C
            ctx.R14 = (uint)0x020257B3;
            PushActiveCall((uint)0x020257B2);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020257B2u)) return;
        resume_20257B2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles((uint)0x020257A0, 2, true);
            {// adds r0,r4,#0x00 (non-constant target)
                // R0 returns the same pointer that came in, now with 0x020FAA8C stored at offset
                // 0.
                uint op1 = ctx.R4;
                uint op2 = 0u;
                uint res = op1 + op2;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op1;
                ctx.V = ((int)((op1 ^ res) & (op2 ^ res)) < 0);
                ctx.R0 = res;
            }
            uint popped_r14;
            {// Load.Word (Unknown)
                uint addr = ctx.R13;
                ctx.R4 = Memory.Read32( addr + 0 );
                popped_r14 = Memory.Read32( addr + 4 );
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_r14, (popped_r14 & 1) != 0);
                if ((popped_r14 & ~1u) != fnAddr) {
                    // A popped 0x020257A2 reruns the code from the join point, with R13 already 8
                    // higher than at entry.
                    if ((popped_r14 & ~1u) == (uint)0x020257A2)
                        goto resume_20257A2;
                    // 0x02025796..0x020257BB covers the rest of this routine, its pool word at
                    // 0x020257B8 included, and raises JumpError.
                    if ((popped_r14 & ~1u) >= (uint)0x02025796 && (popped_r14 & ~1u) < (uint)0x020257BC)
                        throw JumpError("FUN_02025794", (uint)0x020257B4, popped_r14);
                    {
                        uint tmp_r14 = ctx.R14; IndirectJump(ctx, popped_r14); TailJump(ctx, tmp_r14, fnAddr);
                    }
                }
            }
            {// cpsr.T = r14 bit 0
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_r14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }

        // 020257BC
        public static void FUN_020257BC(RecompContext ctx) {
            NoteEntry((uint)0x020257BC);
            uint fnAddr = ctx.R14 & ~1u;
            // No stack frame and no calls: the routine only writes two words at R0 and returns
            // through R14.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x020257A0, 2, true) + CPUTiming.FetchCycles((uint)0x020257C0, 3, true);
            NoteBlock(ctx, (uint)0x020257BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x020257BC);
            // Each constant is charged as a pool read at 0x020257C8 or 0x020257CC but placed in R1
            // directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020257C8);
            {// ldr r1,=0x020faac0
                ctx.R1 = 0x020FAAC0u;
            }
            {// str r1,[r0,0x00]
                // Offset 0x00 gets 0x020FAAC0 and offset 0x10 gets 0x02121584; FUN_02025794 reads
                // the same offset 0x10 and clears the word it points to when it is nonzero.
                uint addr = (uint)(ctx.R0 + 0x00000000);
                uint val = ctx.R1;
                Memory.Write32(addr, val);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020257CC);
            {// ldr r1,=0x02121584
                ctx.R1 = 0x02121584u;
            }
            {// str r1,[r0,0x10]
                uint addr = (uint)(ctx.R0 + 0x00000010);
                uint val = ctx.R1;
                Memory.Write32(addr, val);
            }
            {// bx r14
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A return target in 0x020257BE..0x020257CF raises JumpError; outside it,
                // IndirectJump and TailJump take over.
                if ((ctx.R14 & ~1u) != fnAddr) {
                    if ((target & ~1u) >= (uint)0x020257BE && (target & ~1u) < (uint)0x020257D0) {
                        throw JumpError("FUN_020257BC", (uint)0x020257C4, target);
                    }
                    {
                        uint tmp_r14 = ctx.R14; IndirectJump(ctx, target); TailJump(ctx, tmp_r14, fnAddr);
                    }
                }
            }
            {// cpsr.T = r14 bit 0
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }

        // 020257D0
        public static void FUN_020257D0(RecompContext ctx) {
            NoteEntry((uint)0x020257D0);
            uint fnAddr = ctx.R14 & ~1u;
            // A taken resume at 0x020257DE skips the setup and the call, leaving just the pop.
            if (!HasPendingResume || !TakePendingResume(0x020257DEu)) {
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x020257C0, 7, true);
                NoteBlock(ctx, (uint)0x020257D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, (uint)0x020257D0);
                {// Set r3,r14 = push8(r3,r14)
                    uint oldSp = ctx.R13;
                    uint newSp = oldSp - 8u;
                    Memory.Write32( newSp + 0u, ctx.R3 );
                    Memory.Write32( newSp + 4u, ctx.R14 );
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2, true);
                    ctx.R13 = oldSp - 8u;
                }
                // Four arguments are set for FUN_0201AC5C: R0, R2 and R3 are constants charged as
                // pool reads at 0x020257E0, 0x020257E4 and 0x020257E8, and R1 = 0x18 comes from a
                // mov.
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020257E0);
                {// ldr r0,=0x02121d6c
                    ctx.R0 = 0x02121D6Cu;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020257E4);
                {// ldr r2,=0x434
                    ctx.R2 = 0x434u;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)0x020257E8);
                {// ldr r3,=0x020254ed
                    ctx.R3 = 0x020254EDu;
                }
                {// mov r1,0x18
                    // mov sets N and Z from 0x18, giving N = 0 and Z = 0, while C and V stay
                    // unchanged.
                    uint res = 0x00000018u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x0201AC5C, true);
                ctx.R14 = (uint)0x020257DF;  // mov r14,0x020257df ; b FUN_0201AC5C
                PushActiveCall((uint)0x020257DE);
                Funcs.FUN_0201AC5C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020257DEu)) return;
            }
            // R0 is not written after the call, so on return it holds whatever FUN_0201AC5C left
            // there.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles((uint)0x020257C0, 1, true);
            uint popped_r14;
            {// Load.Word (Unknown)
                uint addr = ctx.R13;
                // R3 comes back from the frame saved at entry, undoing the R3 = 0x020254ED set up
                // for the call.
                ctx.R3 = Memory.Read32( addr + 0 );
                popped_r14 = Memory.Read32( addr + 4 );
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_r14, (popped_r14 & 1) != 0);
                if ((popped_r14 & ~1u) != fnAddr) {
                    // Return targets in 0x020257D2..0x020257EB, this routine plus its three pool
                    // words, raise JumpError.
                    if ((popped_r14 & ~1u) >= (uint)0x020257D2 && (popped_r14 & ~1u) < (uint)0x020257EC)
                        throw JumpError("FUN_020257D0", (uint)0x020257DE, popped_r14);
                    {
                        uint tmp_r14 = ctx.R14; IndirectJump(ctx, popped_r14); TailJump(ctx, tmp_r14, fnAddr);
                    }
                }
            }
            {// cpsr.T = r14 bit 0
                // T follows bit 0 of the popped address; for example 0x020257DF would set it and
                // 0x020257DE would clear it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped_r14 & 1u) << 5), 0xFF);
            }
            // RET
            return;
        }
    }
}
