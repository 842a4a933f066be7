/*
 * Runs a group of ARM7 guest routines against a RecompContext. Each method charges cycles to the
 * shared Cycles counter, calls HandleEvents whenever Cycles reaches NextEvent, and returns through
 * the guest link register. FUN_037FD67C checks two linked lists hanging off a 12-byte table entry.
 * It returns in R0 the sum of (size − 32) over the second list when the sizes of both lists add up
 * to the entry's total, and 0xFFFFFFFF otherwise. FUN_037FD7FC range-checks a word and stores it,
 * or zero, into a fixed structure; the other three methods set up values and hand off to other
 * guest routines. The multi-block methods run as a switch over guest addresses inside a loop, so
 * control can re-enter a labelled block when a pending resume is taken or when the popped return
 * address points back inside the routine.
 */
using LibRecomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a table selector in R0 and an entry index in R1, where 0xFFFFFFFF selects the
        /// descriptor's default index. R4–R8 and LR stay on the guest stack for the whole run.
        /// Every path from the entry, early exit or not, funnels through block 58709992, so
        /// FUN_037FE598 runs after FUN_037FE584 on each of them.
        /// </summary>
        public static void FUN_037FD67C(RecompContext ctx)
        {
            // ret is the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped LR against it to choose between a plain return and a redirect.
            NoteEntry(58709628); uint ret = ctx.R14 & ~1u;
            uint block = 58709628u;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // becomes the starting block, skipping the prologue. The list holds every case label
            // except the entry.
            if (HasPendingResume)
            {
                foreach (uint resumeAt in new[] { 58709656u, 58709760u, 58709792u, 58709836u, 58709872u, 58709904u, 58709944u, 58709976u, 58709992u, 58709996u })
                {
                    if (TakePendingResume(resumeAt)) { block = resumeAt; break; }
                }
            }
            // Each case label is a guest address in decimal; for example, 58709760 is 0x37FD700,
            // the value given to NoteBlock. Setting block and breaking out of the switch jumps
            // there on the next pass.
            while (true)
            {
                switch (block)
                {
                    case 58709628u:
                        Cycles += 14;
                        NoteBlock(ctx, 58709628); if (Cycles >= NextEvent) HandleEvents(ctx, 58709628);
                        // Pushes R4–R8 and LR as a 24-byte frame, lowest register at the lowest
                        // address; the epilogue at 58709996 pops the same layout.
                        ctx.R13 -= 24u;
                        Write32(ctx.R13, ctx.R4);
                        Write32(ctx.R13 + 4, ctx.R5);
                        Write32(ctx.R13 + 8, ctx.R6);
                        Write32(ctx.R13 + 12, ctx.R7);
                        Write32(ctx.R13 + 16, ctx.R8);
                        Write32(ctx.R13 + 20, ctx.R14);
                        Cycles -= (long)SequentialSaving(ctx.R13, 6);
                        // R4 sums all node sizes and R5 sums size − 32 over the second list. R6 is
                        // the result, preset to 0xFFFFFFFF so that every early exit returns it.
                        ctx.R4 = 0;
                        ctx.R8 = ctx.R0;
                        ctx.R7 = ctx.R1;
                        ctx.R5 = ctx.R4;
                        ctx.R6 = ctx.R4 - 1u;
                        Cycles += 4;
                        // LR and the active-call stack get the return address before the call. If
                        // the callee leaves the stack unwinding and 58709656 cannot be resumed,
                        // this routine returns at once, without popping its frame.
                        ctx.R14 = 58709656; PushActiveCall(58709656);
                        Funcs.FUN_037FE584(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(58709656)) return;
                        block = 58709656u;
                        break;

                    case 58709656u:
                        Cycles += 22;
                        // Word(58710008) is a table base, indexed by the R0 argument times 4. The
                        // pointer found there leads to a descriptor: +0 holds the default index,
                        // +4 the entry count and +16 the base of 12-byte entries.
                        ctx.R2 = Word(58710008);
                        ctx.R1 = ctx.R6;
                        ctx.R2 = Word(ctx.R2 + (ctx.R8 << 2));
                        // An index equal to R6 (0xFFFFFFFF) is replaced by the descriptor's
                        // default index.
                        ctx.Z = (ctx.R7 - ctx.R1) == 0;
                        ctx.R3 = Word(ctx.R2 + 16);
                        if (ctx.Z) { Cycles += 2; ctx.R7 = Word(ctx.R2); }
                        block = 58709992u;
                        { uint t = ctx.R3; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (ctx.Z) { Cycles += 4; break; }
                        Cycles += 4;
                        { uint t = ctx.R7; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (ctx.N != ctx.V) { Cycles += 4; break; }
                        Cycles += 8;
                        ctx.R1 = Word(ctx.R2 + 4);
                        { uint t = ctx.R7; uint u = ctx.R1; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (ctx.N == ctx.V) { Cycles += 4; break; }
                        // Index times 12 gives the entry offset, so index 3 lands at base + 36. R1
                        // takes the entry's +0 word, the total that the node sizes must match, and
                        // R3 is left pointing at the entry.
                        Cycles += 14;
                        ctx.R1 = 12;
                        Cycles += (long)Multiply(ctx.R1);
                        ctx.R2 = ctx.R7 * ctx.R1;
                        ctx.R1 = Word(ctx.R3 + ctx.R2);
                        ctx.R3 = ctx.R3 + ctx.R2;
                        { uint t = ctx.R1; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        // A negative total exits. Otherwise the entry's +8 word is the head of the
                        // first list.
                        if (ctx.N != ctx.V) { Cycles += 4; break; }
                        Cycles += 8;
                        ctx.R7 = Word(ctx.R3 + 8);
                        { uint t = ctx.R7; ctx.Z = t == 0; }
                        // An empty first list goes straight to the second. A non-empty head must
                        // have a zero first word (no back link), or the routine exits.
                        if (ctx.Z) { Cycles += 4; block = 58709836u; break; }
                        Cycles += 8;
                        ctx.R2 = Word(ctx.R7);
                        { uint t = ctx.R2; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.Z) { Cycles += 4; break; }
                        Cycles += 2;
                        Cycles += 4;
                        block = 58709836u;
                        break;

                    // First-list loop body, with R7 as the current node (+0 back link, +4
                    // successor, +8 size). The node must be 32-byte aligned, and a successor's
                    // first word must point back to R7.
                    case 58709760u:
                        Cycles += 4;
                        NoteBlock(ctx, 0x37FD700);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x37FD700);
                        block = 58709992u;
                        { uint t = ctx.R7 & 31; ctx.N = (int)t < 0; ctx.Z = t == 0; }
                        if (!ctx.Z) { Cycles += 4; break; }
                        Cycles += 8;
                        ctx.R12 = Word(ctx.R7 + 4);
                        { uint t = ctx.R12; ctx.Z = t == 0; }
                        if (ctx.Z)
                        {
                            Cycles += 4;
                        }
                        else
                        {
                            Cycles += 8;
                            ctx.R2 = Word(ctx.R12);
                            { uint t = ctx.R2; uint u = ctx.R7; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                            if (!ctx.Z) { Cycles += 4; break; }
                        }
                        block = 58709792u;
                        break;

                    // The size must be at least 64 unsigned and a multiple of 32. Adding it to R4
                    // must keep the total positive and not above the entry total R1; for example,
                    // sizes 64 and 96 against a total of 160 pass with R4 = 160.
                    case 58709792u:
                        Cycles += 8;
                        ctx.R2 = Word(ctx.R7 + 8);
                        block = 58709992u;
                        { uint t = ctx.R2; uint u = 64; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.C) { Cycles += 4; break; }
                        Cycles += 4;
                        { uint t = ctx.R2 & 31; ctx.N = (int)t < 0; ctx.Z = t == 0; }
                        if (!ctx.Z) { Cycles += 4; break; }
                        Cycles += 6;
                        ctx.R4 = ctx.R4 + ctx.R2;
                        { uint t = ctx.R4; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (ctx.Z || ctx.N != ctx.V) { Cycles += 4; break; }
                        Cycles += 4;
                        { uint t = ctx.R4; uint u = ctx.R1; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.Z && ctx.N == ctx.V) { Cycles += 4; break; }
                        Cycles += 2;
                        // Moves to the successor; a zero successor ends the first list at
                        // 58709836.
                        ctx.R7 = ctx.R12;
                        block = 58709836u;
                        break;

                    // Loop test for the first list. Once R7 is zero, R3 still points at the entry,
                    // so the entry's +4 word becomes the head of the second list, which must also
                    // have a zero back link.
                    case 58709836u:
                        Cycles += 4;
                        { uint t = ctx.R7; uint u = 0; uint r = t - u; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.Z) { Cycles += 4; block = 58709760u; break; }
                        Cycles += 8;
                        ctx.R12 = Word(ctx.R3 + 4);
                        { uint t = ctx.R12; ctx.Z = t == 0; }
                        if (ctx.Z) { Cycles += 4; block = 58709976u; break; }
                        Cycles += 8;
                        ctx.R2 = Word(ctx.R12);
                        { uint t = ctx.R2; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.Z) { Cycles += 4; block = 58709992u; break; }
                        Cycles += 2;
                        Cycles += 4;
                        block = 58709976u;
                        break;

                    // Second-list loop body, with R12 as the current node. It repeats the
                    // alignment and back-link checks and loads the successor into R3, so R3 no
                    // longer points at the entry.
                    case 58709872u:
                        Cycles += 4;
                        NoteBlock(ctx, 0x37FD770);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x37FD770);
                        block = 58709992u;
                        { uint t = ctx.R12 & 31; ctx.N = (int)t < 0; ctx.Z = t == 0; }
                        if (!ctx.Z) { Cycles += 4; break; }
                        Cycles += 8;
                        ctx.R3 = Word(ctx.R12 + 4);
                        { uint t = ctx.R3; ctx.Z = t == 0; }
                        if (ctx.Z)
                        {
                            Cycles += 4;
                        }
                        else
                        {
                            Cycles += 8;
                            ctx.R2 = Word(ctx.R3);
                            { uint t = ctx.R2; uint u = ctx.R12; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                            if (!ctx.Z) { Cycles += 4; break; }
                        }
                        block = 58709904u;
                        break;

                    // Beyond the size checks of the first list, a node with a successor must end
                    // (node + size, unsigned) below the successor's address. This keeps nodes
                    // ascending and non-overlapping: a node at 4096 of size 64 needs its successor
                    // above 4160.
                    case 58709904u:
                        Cycles += 8;
                        ctx.R7 = Word(ctx.R12 + 8);
                        block = 58709992u;
                        { uint t = ctx.R7; uint u = 64; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.C) { Cycles += 4; break; }
                        Cycles += 4;
                        { uint t = ctx.R7 & 31; ctx.N = (int)t < 0; ctx.Z = t == 0; }
                        if (!ctx.Z) { Cycles += 4; break; }
                        Cycles += 4;
                        { uint t = ctx.R3; ctx.Z = t == 0; }
                        if (ctx.Z)
                        {
                            Cycles += 4;
                        }
                        else
                        {
                            Cycles += 6;
                            ctx.R2 = ctx.R12 + ctx.R7;
                            { uint t = ctx.R2; uint u = ctx.R3; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                            if (ctx.C) { Cycles += 4; break; }
                        }
                        block = 58709944u;
                        break;

                    // Adds the size to the combined total and size − 32 to R5, then applies the
                    // same positive and upper-bound checks on R4 as the first list.
                    case 58709944u:
                        Cycles += 10;
                        ctx.R4 = ctx.R4 + ctx.R7;
                        ctx.R2 = ctx.R7 - 32u;
                        block = 58709992u;
                        { uint t = ctx.R4; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        ctx.R5 = ctx.R5 + ctx.R2;
                        if (ctx.Z || ctx.N != ctx.V) { Cycles += 4; break; }
                        Cycles += 4;
                        { uint t = ctx.R4; uint u = ctx.R1; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.Z && ctx.N == ctx.V) { Cycles += 4; break; }
                        Cycles += 2;
                        ctx.R12 = ctx.R3;
                        block = 58709976u;
                        break;

                    // After the last second-list node, R6 takes R5 only when the combined total
                    // equals the entry's total exactly. With a total of 256, a first-list size of
                    // 64 and second-list sizes 64 and 128, R4 reaches 256 and the result is 32 +
                    // 96 = 128.
                    case 58709976u:
                        Cycles += 4;
                        { uint t = ctx.R12; uint u = 0; uint r = t - u; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (!ctx.Z) { Cycles += 4; block = 58709872u; break; }
                        Cycles += 4;
                        { uint t = ctx.R4; uint u = ctx.R1; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                        if (ctx.Z) ctx.R6 = ctx.R5;
                        block = 58709992u;
                        break;

                    // Common exit for every path from the entry; the call follows the same
                    // unwinding rule as the first one.
                    case 58709992u:
                        Cycles += 2;
                        Cycles += 4;
                        ctx.R14 = 58709996; PushActiveCall(58709996);
                        Funcs.FUN_037FE598(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(58709996)) return;
                        block = 58709996u;
                        break;

                    case 58709996u:
                        {
                            Cycles += 8;
                            // R0 takes the result before the frame is popped, because popping
                            // overwrites R6.
                            ctx.R0 = ctx.R6;
                            var tmpR13 = ctx.R13;
                            ctx.R4 = Read32(tmpR13);
                            ctx.R5 = Read32(tmpR13 + 4);
                            ctx.R6 = Read32(tmpR13 + 8);
                            ctx.R7 = Read32(tmpR13 + 12);
                            ctx.R8 = Read32(tmpR13 + 16);
                            ctx.R14 = Read32(tmpR13 + 20);
                            Cycles -= (long)SequentialSaving(tmpR13, 6);
                            ctx.R13 = tmpR13 + 24;

                            // The popped LR normally equals ret. If it points at one of this
                            // routine's labels, the loop continues there. Any other address in
                            // 58709630..58710007 raises a JumpError, and an address outside goes
                            // to IndirectJump and then TailJump with the saved LR and ret.
                            uint __uret = ctx.R14;
                            Cycles += JumpCycles(__uret, (__uret & 1u) != 0u);

                            if ((__uret & ~1u) != ret)
                            {
                                uint target = __uret & ~1u;
                                if (target is 58709760u or 58709792u or 58709836u or 58709872u or 58709904u or 58709944u or 58709976u or 58709992u)
                                {
                                    block = target;
                                    continue;
                                }
                                if ((__uret & ~1u) - 58709630u is >= 0 and < 378)
                                    throw JumpError("FUN_037FD67C", 58710004u, __uret);
                                uint __uretSaved = ctx.R14;
                                LibRecomp.ARM7.Recomp.IndirectJump(ctx, __uret);
                                LibRecomp.ARM7.Recomp.TailJump(ctx, __uretSaved, ret);
                            }

                            // Sets the CPSR T bit (bit 5) from bit 0 of LR: the mask 0xFFFFFFDF
                            // clears it, and an odd LR sets it again, selecting Thumb state.
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Loads 88 into R1 and sets N and Z from it, leaving both clear. It then hands control to
        /// FUN_037FD1DC and finishes through TailJump with the LR captured before that call.
        /// </summary>
        public static void FUN_037FD698(RecompContext ctx)
        {
            NoteEntry(58709656); uint ret = ctx.R14 & ~1u;
            Cycles += 4;
            NoteBlock(ctx, 0x37FD698);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x37FD698);
            var tmpR1 = 88u;
            ctx.N = (int)tmpR1 < 0;
            ctx.Z = tmpR1 == 0;
            ctx.R1 = tmpR1;
            Cycles += 4;
            uint __retLR = ctx.R14;
            Funcs.FUN_037FD1DC(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, ret);
        }

        /// <summary>
        /// Stores the low byte of R0 at the address in R1 without changing any register. It then
        /// hands control to FUN_037FD210 and finishes through TailJump with the LR seen on entry.
        /// </summary>
        public static void FUN_037FD6E4(RecompContext ctx)
        {
            NoteEntry(58709732); uint ret = ctx.R14 & ~1u;
            Cycles += 4;
            NoteBlock(ctx, 0x37FD6E4);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x37FD6E4);
            Write8(ctx.R1, (byte)ctx.R0);
            Cycles += 4;
            uint __retLR = ctx.R14;
            Funcs.FUN_037FD210(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, ret);
        }

        /// <summary>
        /// Reads a word through the pointer stored at 58710080 and keeps it if it lies in
        /// [39845888, 41943040), using zero otherwise. It writes that value to +8 of the structure
        /// whose address is at 58710084 and clears that structure's +0 word last.
        /// </summary>
        public static void FUN_037FD7FC(RecompContext ctx)
        {
            NoteEntry(58710012); uint ret = ctx.R14 & ~1u;
            uint block = 58710012u;
            if (HasPendingResume)
            {
                if (TakePendingResume(58710036u)) block = 58710036u;
                else if (TakePendingResume(58710040u)) block = 58710040u;
            }
            while (true)
            {
                switch (block)
                {
                    case 58710012u:
                        Cycles += 12;
                        NoteBlock(ctx, 0x37FD7FC);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x37FD7FC);
                        var tmpR0 = ctx.R0 = Word(58710080);
                        ctx.R1 = Word(tmpR0);
                        // Block is preset to the zeroing case, so a value below 39845888, or at or
                        // above 41943040, falls into it; 40000000 passes both tests and skips the
                        // zeroing. Only C is computed, since these unsigned compares test nothing
                        // else.
                        block = 58710036u;
                        {
                            uint t = ctx.R1; uint u = 39845888; ctx.C = t >= u;
                        }
                        if (!ctx.C) { Cycles += 4; break; }
                        Cycles += 4;
                        {
                            uint t = ctx.R1; uint u = 41943040; ctx.C = t >= u;
                        }
                        if (!ctx.C) { Cycles += 4; block = 58710040u; }
                        break;

                    case 58710036u:
                        Cycles += 2;
                        ctx.R1 = 0;
                        block = 58710040u;
                        break;

                    case 58710040u:
                        {
                            Cycles += 24;
                            // Z records whether the stored value was zero. The three conditional
                            // lines below reuse it (the Write32 between does not touch flags),
                            // storing the word at 58710088 to the address held at 58710092.
                            ctx.R0 = Word(58710084);
                            { uint t = ctx.R1; uint u = 0; uint r = t - u; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = t >= u; ctx.V = (int)((t ^ u) & (t ^ r)) < 0; }
                            Write32(ctx.R0 + 8, ctx.R1);
                            if (ctx.Z) { Cycles += 2; ctx.R1 = Word(58710088); }
                            if (ctx.Z) { Cycles += 2; ctx.R0 = Word(58710092); }
                            if (ctx.Z) Write32(ctx.R0, ctx.R1);
                            // R0 is reloaded because the zero case replaced it with the address
                            // from 58710092.
                            ctx.R0 = Word(58710084);
                            ctx.R1 = 0;
                            Write32(ctx.R0, ctx.R1);
                            uint __uret = ctx.R14;
                            Cycles += JumpCycles(__uret, (__uret & 1u) != 0u);
                            // Return handling as in FUN_037FD67C, with the in-routine range
                            // 58710014..58710079 and the labels 58710036 and 58710040.
                            if ((__uret & ~1u) != ret)
                            {
                                uint target = __uret & ~1u;
                                if (target is 58710036u or 58710040u)
                                {
                                    block = target;
                                    continue;
                                }
                                if ((__uret & ~1u) - 58710014u is >= 0 and < 66)
                                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FD7FC", 58710076u, __uret);
                                uint __uretSaved = ctx.R14;
                                LibRecomp.ARM7.Recomp.IndirectJump(ctx, __uret);
                                LibRecomp.ARM7.Recomp.TailJump(ctx, __uretSaved, ret);
                            }

                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Saves R0 and LR in an 8-byte frame and calls FUN_037FD8D8 and then FUN_037FD958. It then
        /// pops R0 back, so the caller gets its original R0 whatever the callees leave there.
        /// </summary>
        public static void FUN_037FD8C4(RecompContext ctx)
        {
            NoteEntry(58710212); uint ret = ctx.R14 & ~1u;
            // A pending resume at 58710220 skips the prologue and first call; one at 58710224 also
            // skips the second call and goes straight to the pop.
            uint resumeAt = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(58710220u)) resumeAt = 58710220u;
                else if (TakePendingResume(58710224u)) resumeAt = 58710224u;
            }
            if (resumeAt == 0)
            {
                Cycles += 4;
                NoteBlock(ctx, 0x37FD8C4);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x37FD8C4);
                ctx.R13 -= 8u;
                Write32(ctx.R13, ctx.R0);
                Write32(ctx.R13 + 4, ctx.R14);
                Cycles -= (long)SequentialSaving(ctx.R13, 2);
                Cycles += 4;
                ctx.R14 = 58710220; PushActiveCall(58710220);
                Funcs.FUN_037FD8D8(ctx);
                PopActiveCall();
                // If unwinding continues past this return point, the routine returns with its
                // frame still on the guest stack.
                if (IsUnwinding && !TryResumeAt(58710220)) return;
            }
            if (resumeAt != 58710224u)
            {
                Cycles += 2;
                Cycles += 4;
                ctx.R14 = 58710224; PushActiveCall(58710224);
                Funcs.FUN_037FD958(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58710224)) return;
            }
            {
                Cycles += 6;
                var tmpR13 = ctx.R13;
                var tmpR13aligned = tmpR13;
                ctx.R0 = Read32(tmpR13aligned);
                ctx.R14 = Read32(tmpR13aligned + 4);
                Cycles -= (long)SequentialSaving(tmpR13aligned, 2);
                ctx.R13 = tmpR13 + 8;
            }
            uint __uret = ctx.R14;
            Cycles += JumpCycles(__uret, (__uret & 1u) != 0u);

            if ((__uret & ~1u) != ret)
            {
                // The routine has no internal labels to re-enter, so any return address inside its
                // own range 58710214..58710231 is rejected.
                if ((__uret & ~1u) - 58710214u is >= 0 and < 18)
                    throw JumpError("FUN_037FD8C4", 58710228u, __uret);
                uint __uretSaved = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, __uret);
                LibRecomp.ARM7.Recomp.TailJump(ctx, __uretSaved, ret);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
