/*
 * Emulates four short guest routines against a shared RecompContext register file, emulated memory
 * and the scheduler's cycle counter. Each routine notes its entry, charges fetch cycles to
 * Scheduler.Cycles and runs HandleEvents once the counter reaches NextEvent. The two overlay-2
 * routines save R4 and the link, call FUN_0205799C with the caller's R0 held in R4, then copy R4
 * back into R0; a pending-resume token lets either one re-enter just after that call.
 * OV3_FUN_022802E8 is a small block state machine that steps a wrapping slot index and a counter
 * until a slot's field equals R3, and OV3_FUN_02280330 only returns. Every exit compares the link
 * value it returns through with the entry R14 and passes any other target to IndirectJump and
 * TailJump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
    // overlay 2 @ 02283724
    public static void OV2_FUN_02283724(LibRecomp.RecompContext ctx) {
        // Records the entry before the resume check, so both a fresh call and a resumed one are
        // noted.
        LibRecomp.ARM9.Recomp.NoteEntry(36189988u);
        // Bit 0 is masked off so that a difference in the ARM/Thumb bit alone does not make the
        // final return look like a jump elsewhere.
        uint r14_entry = ctx.R14 & ~1u;
        // TakePendingResume is tried only when a resume is pending; if it takes this routine's
        // token (entry + 8), the prologue and call are skipped and execution continues at the
        // charge after the call, using the registers as they stand.
        if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(36189996u)) {
            // Fetch cost of the first block's four instructions, charged before the event check so
            // that due events see it.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36189984u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36189988u);
            // Checking for events within block OV2_FUN_02283724
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36189988u);
            {
                uint r13 = ctx.R13;
                uint ea = r13 - 8;
                // Push layout: R4 at SP-8 and R14 at SP-4, the order in which the ldmia below
                // reads them back.
                NTRModern.ARM9.Memory.Write32(ea, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ea + 4, ctx.R14);
                // Two stores in one burst cost less than two separate ones, so the
                // SequentialSaving discount is subtracted.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 2, true);
            }
            // SP is lowered only after the stores, which address memory from the old value kept in
            // r13.
            ctx.R13 = ctx.R13 - 8;
            // add r4, r0, #0
            {
                uint n = ctx.R0;
                uint m = 0u;
                uint result = n + m;
                // Adding zero makes result equal n, so C and V always come out clear and only N
                // and Z follow the value; R0 = 0 gives Z set and N clear.
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < n;
                ctx.V = (int)((n ^ result) & (m ^ result)) < 0;
                // R4 carries the caller's R0 across the call so that it can be returned
                // afterwards.
                ctx.R4 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
            // The link is the call-site token plus 1; the odd bit marks a Thumb return under the
            // CPSR rule applied on exit.
            ctx.R14 = 36189997u;
            // The call is bracketed by PushActiveCall/PopActiveCall using the same token that the
            // resume and TryResumeAt checks use.
            LibRecomp.ARM9.Recomp.PushActiveCall(36189996u);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress, the routine goes on only when TryResumeAt accepts its
            // own call-site token; otherwise it returns at once, leaving R4, SP and the stacked
            // words as they are.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36189996u))
                return;
        }
        // Both the fall-through after the call and a resumed entry land here, so this charge of 1
        // cycle plus two fetches applies on either path.
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36189984u, 2, true);
        // add r0, r4, #0
        {
            uint n = ctx.R4;
            uint m = 0u;
            uint result = n + m;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < n;
            ctx.V = (int)((n ^ result) & (m ^ result)) < 0;
            // R0 gets R4, the caller's input, with N/Z set from it and C/V clear.
            ctx.R0 = result;
        }
        {
            uint ea_base = ctx.R13;
            //  ldmia sp!, { r4, lr }
            uint ea = ea_base;
            // Reads back the two words written by the prologue, from SP and SP+4.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea);
            uint new_lr = NTRModern.ARM9.Memory.Read32(ea + 4);
            // Same burst discount as the push, this time for a read.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 2, false);
            // Raising SP by 8 exactly undoes the prologue's push.
            ctx.R13 = ea_base + 8;
            // bx lr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(new_lr, (new_lr & 1) != 0);
            // A popped link equal to the entry link is a plain return; any other value means the
            // stacked word changed and is handled as a jump.
            if ((new_lr & ~1u) != r14_entry) {
                // Targets inside this routine's own address range are raised as a JumpError that
                // names the branch site, instead of being jumped to.
                if ((new_lr & ~1u) >= 36189990u && (new_lr & ~1u) <= 36189999u)
                    throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_02283724", 36189998u, new_lr);
                // R14 is read before IndirectJump runs and is then passed to TailJump together
                // with the entry link.
                uint ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, new_lr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret, r14_entry);
            }
            // CPSR bit 5 (0x20) is the Thumb flag, taken from bit 0 of the return address: an odd
            // return address sets it, an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_lr & 1) << 5), (0xFF));
            return;
        }
    }

    // overlay 2 @ 02283730
    public static void OV2_FUN_02283730(LibRecomp.RecompContext ctx) {
        // Same structure as OV2_FUN_02283724, twelve bytes later; only the entry, the call-site
        // token 36190008 and the return link 36190009 differ.
        LibRecomp.ARM9.Recomp.NoteEntry(36190000u);
        uint r14_entry = ctx.R14 & ~1u;
        // A taken token skips straight to the charge after the call, as in the routine above.
        if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(36190008u)) {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36189984u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36190000u);
            // Checking for events within block OV2_FUN_02283730
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36190000u);
            {
                uint r13 = ctx.R13;
                uint ea = r13 - 8;
                // R4 goes to SP-8 and the link to SP-4, the same slots the exit reads.
                NTRModern.ARM9.Memory.Write32(ea, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ea + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 2, true);
            }
            ctx.R13 = ctx.R13 - 8;
            // add r4, r0, #0
            {
                uint n = ctx.R0;
                uint m = 0u;
                uint result = n + m;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < n;
                ctx.V = (int)((n ^ result) & (m ^ result)) < 0;
                ctx.R4 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
            // Odd return link: token plus 1 for a Thumb return.
            ctx.R14 = 36190009u;
            LibRecomp.ARM9.Recomp.PushActiveCall(36190008u);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // During an unwind, the routine returns early unless its own call site accepts the
            // resume.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(36190008u))
                return;
        }
        // Shared by the normal path and the resumed path.
        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36189984u, 2, true);
        // add r0, r4, #0
        {
            uint n = ctx.R4;
            uint m = 0u;
            uint result = n + m;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < n;
            ctx.V = (int)((n ^ result) & (m ^ result)) < 0;
            // Returns the caller's original R0; N/Z follow it and C/V are clear.
            ctx.R0 = result;
        }
        {
            uint ea_base = ctx.R13;
            //  ldmia sp!, { r4, lr }
            uint ea = ea_base;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea);
            uint new_lr = NTRModern.ARM9.Memory.Read32(ea + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 2, false);
            // SP returns to its value at entry.
            ctx.R13 = ea_base + 8;
            // bx lr
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(new_lr, (new_lr & 1) != 0);
            if ((new_lr & ~1u) != r14_entry) {
                // Popped targets from 36190002 through 36192447 raise JumpError; any other
                // non-return target goes through IndirectJump and TailJump.
                if ((new_lr & ~1u) >= 36190002u && (new_lr & ~1u) <= 36192447u)
                    throw LibRecomp.ARM9.Recomp.JumpError("OV2_FUN_02283730", 36190010u, new_lr);
                uint ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, new_lr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret, r14_entry);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_lr & 1) << 5), (0xFF));
            return;
        }
    }

    // overlay 3 @ 022802E8
    public static void OV3_FUN_022802E8(LibRecomp.RecompContext ctx) {
        LibRecomp.ARM9.Recomp.NoteEntry(36176616u);
        uint r14_entry = ctx.R14 & ~1u;
        // block names the labelled piece to run next, and 0 means the prologue; the three nonzero
        // values serve as both resume points and loop labels.
        uint block = 0u;
        if (LibRecomp.ARM9.Recomp.HasPendingResume) {
            // Tokens are tried in order and the first one taken wins; if none is taken, block
            // stays 0 and the routine starts at the prologue.
            if (LibRecomp.ARM9.Recomp.TakePendingResume(36176648u))
                block = 36176648u;
            else if (LibRecomp.ARM9.Recomp.TakePendingResume(36176656u))
                block = 36176656u;
            else if (LibRecomp.ARM9.Recomp.TakePendingResume(36176676u))
                block = 36176676u;
        }
        if (block == 0u) {
            // The first block's instructions fall under two fetch base addresses, so each part is
            // charged separately.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36176608u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(36176640u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36176616u);
            // Checking for events within block OV3_FUN_022802E8
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36176616u);
            {
                uint r13 = ctx.R13;
                // Pushes six words: R3 through R7 at SP-24..SP-8 and the link at SP-4.
                uint ea = r13 - 24;
                NTRModern.ARM9.Memory.Write32(ea, ctx.R3);
                NTRModern.ARM9.Memory.Write32(ea + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ea + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(ea + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(ea + 16, ctx.R7);
                NTRModern.ARM9.Memory.Write32(ea + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 6, true);
            }
            ctx.R13 = ctx.R13 - 24;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // mov r0, r3
            ctx.R0 = ctx.R3;
            // lsl r3, r1, #2
            {
                uint rm = ctx.R1;
                // R1 is scaled here, before R1 is overwritten with the record pointer further
                // down, so this order must stay.
                uint result = rm << 2;
                ctx.R3 = result;
            }
            // add r3, r4, r3
            {
                uint n = ctx.R4;
                uint m = ctx.R3;
                // R3 = R4 + R1*4; with R1 = 2 this gives R4 + 8, and the load below adds 176 to
                // read R4 + 184.
                uint result = n + m;
                // Flags not needed (not in supported set).
                ctx.R3 = result;
            }
            // Charges a word read while loading the multiplier 1092 into R6.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(36176684u);
            ctx.R6 = 1092u;
            {
                uint ea = ctx.R3 + 176u;
                uint result = LibRecomp.ARM9.Loads.Word(ea);
                ctx.R3 = result;
            }
            {
                uint rd = ctx.R1 * ctx.R6;
                ctx.R6 = rd;
            }
            // R1 becomes R4 + R1*1092, for example R4 + 2184 when R1 = 2; R6 is then reused for
            // 52.
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R6 = 52u;
            // sub r3, r3, r2
            {
                uint n = ctx.R3;
                uint m = ctx.R2;
                // The loaded word minus R2 becomes the starting index; block A adds 1 before its
                // first compare.
                uint result = n - m;
                // Flags not needed (not in supported set).
                ctx.R3 = result;
            }
            // ldr r5, [sp, #0x18]
            {
                // With SP already lowered by 24, SP+24 is the word just above the six saved
                // registers, which is the first word the caller left on its stack. It goes into R5
                // and is compared with the counter R2.
                uint ea = ctx.R13 + 24;
                uint result = LibRecomp.ARM9.Loads.Word(ea);
                ctx.R5 = result;
            }
            // mov r2, #0
            ctx.R2 = 0u;
            // The stride is 52 and the field offset 52 + 204 = 256, so the field for slot k is
            // read at R1 + k*52 + 256.
            ctx.R4 = 52u;
            ctx.R6 = ctx.R6 + 204u;
            block = 36176648u;
        }
        // Each pass runs one labelled block and sets block for the next one; continue skips the
        // rest of the pass and goes back to dispatch.
        while (true) {
            if (block == 36176648u) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36176640u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36176648u);
                // Checking for events within block OV3_FUN_022802E8_1
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36176648u);
                // Steps the slot index before it is checked.
                ctx.R3 = ctx.R3 + 1u;
                // cmp r3, #0x14
                {
                    uint n = ctx.R3;
                    uint m = 20u;
                    uint result = n - m;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    // Subtraction overflows when n and m differ in sign and the result's sign
                    // differs from n.
                    ctx.V = (int)((n ^ m) & (n ^ result)) < 0;
                }
                // Signed R3 <= 20 keeps the index; otherwise 21 is subtracted, so 20 + 1 = 21
                // wraps to 0 and an index that starts in 0..20 stays there.
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36176656u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36176640u, 1, true);
                    ctx.R3 = ctx.R3 - 21u;
                }
                // Both branches continue at block B.
                block = 36176656u;
            } else if (block == 36176656u) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36176640u, 2, true);
                // cmp r5, r2
                {
                    uint n = ctx.R5;
                    uint m = ctx.R2;
                    uint result = n - m;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.V = (int)((n ^ m) & (n ^ result)) < 0;
                }
                // Signed R5 > R2 skips the slot compare and goes to the counter step; the field is
                // compared only once R2 has reached R5.
                if (!ctx.Z && ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36176676u, true);
                    block = 36176676u;
                    continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36176640u, 6, true);
                // mov r7, r3
                ctx.R7 = ctx.R3;
                // mul r7, r4, r7
                {
                    uint rd = ctx.R4 * ctx.R7;
                    ctx.R7 = rd;
                }
                // add r7, r1, r7
                {
                    // With R3 = 3 this points at R1 + 156; the load adds 256.
                    uint n = ctx.R1;
                    uint m = ctx.R7;
                    uint result = n + m;
                    // Flags not needed (not in supported set).
                    ctx.R7 = result;
                }
                {
                    uint rn = ctx.R7;
                    uint offset = ctx.R6;
                    uint ea = rn + offset;
                    uint result = LibRecomp.ARM9.Loads.Word(ea);
                    ctx.R7 = result;
                }
                // cmp r0, r7
                {
                    uint n = ctx.R0;
                    uint m = ctx.R7;
                    uint result = n - m;
                    // Only equality is tested, so only Z is computed.
                    ctx.Z = result == 0u;
                }
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36176676u, true);
                    block = 36176676u;
                    continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(36176672u, 2, true);
                // add r0, r2, #0
                {
                    uint n = ctx.R2;
                    uint m = 0u;
                    uint result = n + m;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < n;
                    ctx.V = (int)((n ^ result) & (m ^ result)) < 0;
                    // On a match, R0 becomes the counter R2 and N/Z/C/V are set from it.
                    ctx.R0 = result;
                }
                {
                    uint ea_base = ctx.R13;
                    //  pop { r3, r4, r5, r6, r7, pc }
                    uint ea = ea_base;
                    // Restores R3 through R7 from the prologue's slots, and takes the saved link
                    // as the target.
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ea);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(ea + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(ea + 8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(ea + 12);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(ea + 16);
                    uint new_lr = NTRModern.ARM9.Memory.Read32(ea + 20);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 6, false);
                    // SP returns to its value at entry.
                    ctx.R13 = ea_base + 24;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(new_lr, (new_lr & 1) != 0);
                    // A match with the entry link is a plain return, with the Thumb bit taken from
                    // the popped value.
                    if ((new_lr & ~1u) == r14_entry) {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_lr & 1) << 5), (0xFF));
                        return;
                    }
                    uint target = new_lr & ~1u;
                    // A popped address that equals a loop label continues the state machine at
                    // that block instead of leaving.
                    if (target == 36176648u || target == 36176656u || target == 36176676u) {
                        block = target;
                        continue;
                    }
                    // Any other address inside this routine raises JumpError with the pop's site.
                    if (target >= 36176618u && target <= 36176687u)
                        throw LibRecomp.ARM9.Recomp.JumpError("OV3_FUN_022802E8", 36176674u, new_lr);
                    uint ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, new_lr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ret, r14_entry);
                    // Unlike the overlay-2 routines, the jump path sets the Thumb bit and returns
                    // here on its own.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_lr & 1) << 5), (0xFF));
                    return;
                }
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36176672u, 2, true);
                // add r2, r2, #1
                ctx.R2 = ctx.R2 + 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(36176648u, true);
                block = 36176648u;
            }
        }
    }

    // overlay 3 @ 02280330
    public static void OV3_FUN_02280330(LibRecomp.RecompContext ctx) {
        // Returns at once through R14 after the entry note, one fetch and the event check; it
        // touches no register or memory.
        LibRecomp.ARM9.Recomp.NoteEntry(36176688u);
        uint r14_entry = ctx.R14 & ~1u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(36176672u, 1, true);
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 36176688u);
        // Checking for events within block OV3_FUN_02280330
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 36176688u);
        {
            uint new_lr = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(new_lr, (new_lr & 1) != 0);
            // The jump path runs only if ctx.R14 no longer matches the masked value captured at
            // entry.
            if ((new_lr & ~1u) != r14_entry) {
                // The guarded range covers only the two bytes after the entry.
                if ((new_lr & ~1u) >= 36176690u && (new_lr & ~1u) <= 36176691u)
                    throw LibRecomp.ARM9.Recomp.JumpError("OV3_FUN_02280330", 36176688u, new_lr);
                uint ret = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, new_lr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ret, r14_entry);
            }
            // The Thumb bit is taken from ctx.R14, which is read again after any jump handling.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), (0xFF));
            return;
        }
    }

    }
}
