/*
 * Runs three ARM9 Thumb routines against a RecompContext: guest registers live in ctx, the guest
 * stack sits in Memory, and each block adds its cost to Scheduler.Cycles. Each routine follows one
 * pattern. It notes its entry and, if a resume is pending, jumps to the matching label. Otherwise
 * it pushes a frame, runs its body and pops the saved return address. A popped address equal to
 * @as returns normally; any other address re-enters one of the routine's own labels or is passed
 * on through IndirectJump and TailJump. After every outgoing call, an unwind that cannot resume at
 * the next label makes the routine return at once.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls one of two function pointers held in the table at the first word of the object
        /// found at offset 36 of R0. It uses slot 44 when the incoming R1 is nonzero and slot 24
        /// when it is zero. R0 is that object during the call. The routine returns without calling
        /// anything when offset 36 holds zero.
        /// </summary>
        public static void FUN_0206DD78(RecompContext ctx)
        {
            // @as keeps the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address against it to tell a normal return from a jump
            // elsewhere.
            var @as = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(0x206dd78);
            // A pending resume jumps straight to its label, skipping the cycle charge, the event
            // check and the stack push below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206dd8a)) goto __resume_206dd8a;
                if (Recomp.TakePendingResume(0x206dd8c)) goto __resume_206dd8c;
                if (Recomp.TakePendingResume(0x206dd90)) goto __resume_206dd90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dd60, 4, true);
            Recomp.NoteBlock(ctx, 0x206dd78);
            // Lets due scheduler events run once the cycle count reaches the next event time,
            // before the body touches guest memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206dd78);
            // Pushes R3 and LR as an 8-byte frame. Example: R13 = 0x1000 stores R3 at 0x0FF8 and
            // LR at 0x0FFC, and R13 becomes 0x0FF8.
            var __frame_206dd78 = ctx.R13;
            var __sp_206dd78 = __frame_206dd78 - 8;
            Memory.Write32(__sp_206dd78, ctx.R3);
            Memory.Write32(__sp_206dd78 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_206dd78, 2, true);
            ctx.R13 = __frame_206dd78 - 8;
            // R0 now becomes the object at offset 36. A zero here means there is nothing to call,
            // and the branch goes straight to the epilogue.
            ctx.R0 = Loads.Word(ctx.R0 + 36U);
            var __t_206dd7c = ctx.R0;
            var __b_206dd7c = 0U;
            var __r_206dd7c = __t_206dd7c - __b_206dd7c;
            ctx.N = (int)__r_206dd7c < 0;
            ctx.Z = __r_206dd7c == 0;
            ctx.C = __t_206dd7c >= __b_206dd7c;
            ctx.V = ((int)((__t_206dd7c ^ __b_206dd7c) & (__t_206dd7c ^ __r_206dd7c)) < 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206dd90, true); goto __resume_206dd90; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dd80, 3, true);
            // The flags test the incoming R1 before the next line overwrites R1 with the table
            // pointer read from the object's first word. The slot choice therefore depends on the
            // caller's R1, not on the loaded word.
            var __t_206dd82 = ctx.R1;
            var __b_206dd82 = 0U;
            var __r_206dd82 = __t_206dd82 - __b_206dd82;
            ctx.N = (int)__r_206dd82 < 0;
            ctx.Z = __r_206dd82 == 0;
            ctx.C = __t_206dd82 >= __b_206dd82;
            ctx.V = ((int)((__t_206dd82 ^ __b_206dd82) & (__t_206dd82 ^ __r_206dd82)) < 0);
            ctx.R1 = Loads.Word(ctx.R0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206dd8c, true); goto __resume_206dd8c; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dd80, 2, true);
            // Nonzero R1 path: the pointer at table offset 44 is called, and R0 is still the
            // object from offset 36.
            ctx.R1 = Loads.Word(ctx.R1 + 44U);
            var __jump_206dd88 = ctx.R1;
            // LR gets the address after the call with bit 0 set, marking a Thumb return. Bit 0 of
            // the called pointer selects the jump cost mode, and LookupFunc resolves the pointer
            // to a method.
            ctx.R14 = 0x206dd8b;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jump_206dd88, (__jump_206dd88 & 1) != 0);
            ctx.R14 = 0x206dd8b;
            Recomp.LookupFunc(__jump_206dd88)(ctx);
            // If an unwind is in progress and this routine cannot resume at the following label,
            // it returns immediately and the unwind continues outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206dd8a)) return;
        __resume_206dd8a:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206dd80, 1, true);
            // Pops R3 and the saved return address, undoing the 8-byte frame pushed at entry.
            var __frame_206dd8a = ctx.R13;
            var __sp_206dd8a = __frame_206dd8a;
            ctx.R3 = Memory.Read32(__sp_206dd8a);
            var __ra_206dd8a = Memory.Read32(__sp_206dd8a + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_206dd8a, 2, false);
            ctx.R13 = __frame_206dd8a + 8;
            { Scheduler.Cycles += CPUTiming.JumpCycles(__ra_206dd8a, (__ra_206dd8a & 1) != 0); if ((__ra_206dd8a & 0xFFFFFFFE) != @as)
            {
                // A return address other than the caller's is treated as a jump. One of this
                // routine's labels continues here; an address inside the routine that is no label
                // throws; anything else goes through IndirectJump and then TailJump toward @as.
                // Afterwards WriteCPSR copies bit 0 of the return address into CPSR bit 5, the
                // Thumb state bit.
                switch (__ra_206dd8a & 0xFFFFFFFE)
                {
                    case 0x206dd8a: goto __resume_206dd8a;
                    case 0x206dd8c: goto __resume_206dd8c;
                    case 0x206dd90: goto __resume_206dd90;
                    default:
                    // The unsigned subtraction turns this into one range test. Addresses 0x206dd7a
                    // through 0x206dd91 pass, and lower addresses wrap to large values and fail.
                    // Example: 0x206dd80 - 0x206dd7a = 6 < 24, so it throws.
                    if ((__ra_206dd8a & 0xFFFFFFFE) - 0x206dd7au < 24u) throw Recomp.JumpError("FUN_0206DD78", 0x206dd8a, __ra_206dd8a);
                    var @__saved_ra_206dd8a = ctx.R14; Recomp.IndirectJump(ctx, __ra_206dd8a); Recomp.TailJump(ctx, @__saved_ra_206dd8a, @as); break;
                }
            } ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((__ra_206dd8a & 1U) << 5), 0xFF); return; }


        // Zero R1 path: R1 still holds the table pointer loaded before the branch, and the pointer
        // at offset 24 is called instead.
        __resume_206dd8c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dd80, 2, true);
            ctx.R1 = Loads.Word(ctx.R1 + 24U);
            var __jump_206dd8e = ctx.R1;
            ctx.R14 = 0x206dd91;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jump_206dd8e, (__jump_206dd8e & 1) != 0);
            ctx.R14 = 0x206dd91;
            Recomp.LookupFunc(__jump_206dd8e)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206dd90)) return;
        // Shared exit for the zero-object path and the slot-24 call. The do/while(false) lets a
        // matching return address break out to the CPSR update; other addresses are routed as in
        // the first epilogue.
        __resume_206dd90:;
            uint __ra_206dd90;
            do { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206dd80, 1, true);
            var __frame_206dd90 = ctx.R13;
            var __sp_206dd90 = __frame_206dd90;
            ctx.R3 = Memory.Read32(__sp_206dd90);
            __ra_206dd90 = Memory.Read32(__sp_206dd90 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_206dd90, 2, false);
            ctx.R13 = __frame_206dd90 + 8;
            { Scheduler.Cycles += CPUTiming.JumpCycles(__ra_206dd90, (__ra_206dd90 & 1) != 0); if ((__ra_206dd90 & 0xFFFFFFFE) == @as) break;
            switch (__ra_206dd90 & 0xFFFFFFFE)
            {
                case 0x206dd8a: goto __resume_206dd8a;
                case 0x206dd8c: goto __resume_206dd8c;
                case 0x206dd90: goto __resume_206dd90;
                default:
                if ((__ra_206dd90 & 0xFFFFFFFE) - 0x206dd7au < 24u) throw Recomp.JumpError("FUN_0206DD78", 0x206dd90, __ra_206dd90);
                var @__saved_ra_206dd90 = ctx.R14; Recomp.IndirectJump(ctx, __ra_206dd90); Recomp.TailJump(ctx, @__saved_ra_206dd90, @as); break;
            } } } while (false); ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((__ra_206dd90 & 1U) << 5), 0xFF); }

        /// <summary>
        /// Derives a value from offset 20 of the object in R0 and stores it as a halfword at offset
        /// 86 of the object at offset 36. It then copies words from the object at offset 8 into the
        /// offset-36 object, but only when they differ from copies cached in R0's own object, and
        /// calls FUN_0202B470 after each change. Returns at once when offset 36 is zero.
        /// </summary>
        public static void FUN_0206DD94(RecompContext ctx)
        {
            var @as = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(0x206dd94);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206ddac)) goto __resume_206ddac;
                if (Recomp.TakePendingResume(0x206ddae)) goto __resume_206ddae;
                if (Recomp.TakePendingResume(0x206ddd4)) goto __resume_206ddd4;
                if (Recomp.TakePendingResume(0x206ddda)) goto __resume_206ddda;
                if (Recomp.TakePendingResume(0x206ddec)) goto __resume_206ddec;
                if (Recomp.TakePendingResume(0x206de06)) goto __resume_206de06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dd80, 5, true);
            Recomp.NoteBlock(ctx, 0x206dd94);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206dd94);
            // Pushes R4 and LR. R4 then holds the incoming object for the whole body, across all
            // three calls.
            var __frame_206dd94 = ctx.R13;
            var __sp_206dd94 = __frame_206dd94 - 8;
            Memory.Write32(__sp_206dd94, ctx.R4);
            Memory.Write32(__sp_206dd94 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_206dd94, 2, true);
            ctx.R13 = __frame_206dd94 - 8;
            ctx.R4 = ctx.R0;
            // R1 keeps the offset-36 object until the halfword store below. A zero value ends the
            // routine.
            ctx.R1 = Loads.Word(ctx.R4 + 36U);
            var __t_206dd9a = ctx.R1;
            var __b_206dd9a = 0U;
            var __r_206dd9a = __t_206dd9a - __b_206dd9a;
            ctx.N = (int)__r_206dd9a < 0;
            ctx.Z = __r_206dd9a == 0;
            ctx.C = __t_206dd9a >= __b_206dd9a;
            ctx.V = ((int)((__t_206dd9a ^ __b_206dd9a) & (__t_206dd9a ^ __r_206dd9a)) < 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206de06, true); goto __resume_206de06; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dd80, 1, true) + CPUTiming.FetchCycles(0x206dda0, 2, true);
            // Divides the word at offset 20 by 4096 as a signed value, rounding toward zero.
            // Nonnegative values shift right by 12 directly; negative values are negated, shifted
            // and negated back. Example: -5000 gives -(5000 >> 12) = -1, where a plain arithmetic
            // shift would give -2.
            ctx.R0 = Loads.Word(ctx.R4 + 20U);
            var __t_206dda2 = ctx.R0;
            var __b_206dda2 = 0U;
            var __r_206dda2 = __t_206dda2 - __b_206dda2;
            ctx.N = (int)__r_206dda2 < 0;
            ctx.V = ((int)((__t_206dda2 ^ __b_206dda2) & (__t_206dda2 ^ __r_206dda2)) < 0);
            // The flags come from subtracting zero, so V is always false here and N alone decides.
            // N == V means the value is not negative.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206ddac, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x206dda0, 4, true);
            ctx.R0 = 0U - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
            ctx.R2 = 0U - ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206ddae, true); goto __resume_206ddae; }


        __resume_206ddac:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dda0, 1, true);
            ctx.R2 = (uint)((int)ctx.R0 >> 12);
        __resume_206ddae:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dda0, 8, true);
            // Only the low five bits of the quotient are kept, and 32 is added, so the stored
            // halfword always lies in 32..63. Example: quotient -1 gives 31 + 32 = 63; quotient 3
            // gives 35.
            ctx.R0 = 0x1F;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 + 32U;
            ctx.R1 = ctx.R1 + 86U;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // A zero word at offset 40 skips the first update step, including both FUN_0206B614
            // and the first FUN_0202B470 call.
            ctx.R0 = Loads.Word(ctx.R4 + 40U);
            var __t_206ddba = ctx.R0;
            ctx.Z = __t_206ddba == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206ddda, true); goto __resume_206ddda; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dda0, 1, true) + CPUTiming.FetchCycles(0x206ddc0, 4, true);
            // Compares offset 40 of the object at offset 8 with the cached copy at offset 56.
            // Equal values skip the update, so the two calls run only when the value changes.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = Loads.Word(ctx.R0 + 40U);
            ctx.R0 = Loads.Word(ctx.R4 + 56U);
            var __d_206ddc6 = ctx.R0 - ctx.R1;
            ctx.Z = __d_206ddc6 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206ddda, true); goto __resume_206ddda; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206ddc0, 6, true);
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            // The cache is refreshed before the call. FUN_0206B614 then receives the offset-36
            // object plus 92 in R0 and the new value plus 1 in R1. Example: a new value of 4 is
            // passed as 5.
            Memory.Write32(ctx.R4 + 56U, ctx.R1);
            ctx.R0 = ctx.R0 + 92U;
            var __t_206ddce = ctx.R1;
            var __b_206ddce = 1U;
            var __r_206ddce = __t_206ddce + __b_206ddce;
            ctx.N = (int)__r_206ddce < 0;
            ctx.Z = __r_206ddce == 0;
            ctx.C = __r_206ddce < __t_206ddce;
            ctx.V = ((int)((__t_206ddce ^ __r_206ddce) & (__b_206ddce ^ __r_206ddce)) < 0);
            ctx.R1 = __r_206ddce;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206b614, true);
            ctx.R14 = 0x206ddd5;
            // The call is bracketed by PushActiveCall and PopActiveCall using the address of the
            // following label, the same address TryResumeAt checks when an unwind is in progress.
            Recomp.PushActiveCall(0x206ddd4);
            Funcs.FUN_0206B614(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206ddd4)) return;
        __resume_206ddd4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206ddc0, 3, true);
            // FUN_0202B470 receives the offset-36 object after the change above.
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202b470, true);
            ctx.R14 = 0x206dddb;
            Recomp.PushActiveCall(0x206ddda);
            Funcs.FUN_0202B470(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206ddda)) return;
        __resume_206ddda:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206ddc0, 3, true) + CPUTiming.FetchCycles(0x206dde0, 2, true);
            // Offsets 32 and 36 of the object at offset 8 are compared with cached copies at
            // offsets 48 and 52. If the first differs, the branch goes straight to the update;
            // otherwise the second pair decides. R3 keeps the offset-32 value across both tests
            // for the store below.
            ctx.R2 = Loads.Word(ctx.R4 + 8U);
            ctx.R0 = Loads.Word(ctx.R4 + 48U);
            ctx.R3 = Loads.Word(ctx.R2 + 32U);
            var __t_206dde0 = ctx.R0;
            var __b_206dde0 = ctx.R3;
            var __r_206dde0 = __t_206dde0 - __b_206dde0;
            ctx.Z = __r_206dde0 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206ddec, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x206dde0, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 52U);
            ctx.R0 = Loads.Word(ctx.R2 + 36U);
            var __t_206dde8 = ctx.R1;
            var __b_206dde8 = ctx.R0;
            var __r_206dde8 = __t_206dde8 - __b_206dde8;
            ctx.N = (int)__r_206dde8 < 0;
            ctx.Z = __r_206dde8 == 0;
            ctx.C = __t_206dde8 >= __b_206dde8;
            ctx.V = ((int)((__t_206dde8 ^ __b_206dde8) & (__t_206dde8 ^ __r_206dde8)) < 0);
            // Both pairs equal means nothing changed, so the routine returns without calling
            // FUN_0202B470.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206de06, true); goto __resume_206de06; } }


        __resume_206ddec:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206dde0, 10, true) + CPUTiming.FetchCycles(0x206de00, 3, true);
            // Both values are copied even if only one differed. Each goes to its cache slot in
            // R4's object (48, 52) and to offsets 132 and 136 of the offset-36 object.
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            Memory.Write32(ctx.R4 + 48U, ctx.R3);
            ctx.R0 = ctx.R0 + 132U;
            Memory.Write32(ctx.R0, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = Loads.Word(ctx.R0 + 36U);
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            Memory.Write32(ctx.R4 + 52U, ctx.R1);
            var __t_206ddfc = ctx.R0;
            var __b_206ddfc = 136U;
            var __r_206ddfc = __t_206ddfc + __b_206ddfc;
            ctx.N = (int)__r_206ddfc < 0;
            ctx.Z = __r_206ddfc == 0;
            ctx.C = __r_206ddfc < __t_206ddfc;
            ctx.V = ((int)((__t_206ddfc ^ __r_206ddfc) & (__b_206ddfc ^ __r_206ddfc)) < 0);
            ctx.R0 = __r_206ddfc;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4 + 36U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202b470, true);
            ctx.R14 = 0x206de07;
            Recomp.PushActiveCall(0x206de06);
            Funcs.FUN_0202B470(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206de06)) return;
        // Common exit: restores R4, pops the return address and routes any address other than @as
        // as in FUN_0206DD78.
        __resume_206de06:;
            uint __ra_206de06;
            do { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206de00, 1, true);
            var __frame_206de06 = ctx.R13;
            var __sp_206de06 = __frame_206de06;
            ctx.R4 = Memory.Read32(__sp_206de06);
            __ra_206de06 = Memory.Read32(__sp_206de06 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_206de06, 2, false);
            ctx.R13 = __frame_206de06 + 8;
            { Scheduler.Cycles += CPUTiming.JumpCycles(__ra_206de06, (__ra_206de06 & 1) != 0); if ((__ra_206de06 & 0xFFFFFFFE) == @as) break;
            switch (__ra_206de06 & 0xFFFFFFFE)
            {
                case 0x206ddac: goto __resume_206ddac;
                case 0x206ddae: goto __resume_206ddae;
                case 0x206ddda: goto __resume_206ddda;
                case 0x206ddec: goto __resume_206ddec;
                case 0x206de06: goto __resume_206de06;
                default:
                // Addresses from 0x206dd96 up to 0x206de07 that match no label throw a JumpError
                // naming this routine.
                if ((__ra_206de06 & 0xFFFFFFFE) - 0x206dd96u < 114u) throw Recomp.JumpError("FUN_0206DD94", 0x206de06, __ra_206de06);
                var @__saved_ra_206de06 = ctx.R14; Recomp.IndirectJump(ctx, __ra_206de06); Recomp.TailJump(ctx, @__saved_ra_206de06, @as); break;
            } } } while (false); ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((__ra_206de06 & 1U) << 5), 0xFF); }

        /// <summary>
        /// Writes a fixed word into the first word of the object in R0. When offset 36 is nonzero,
        /// it gets a result from FUN_02026998 with R0 = -28 and passes that result to FUN_02026E04.
        /// It writes 28 and 1 into the first two words at the address FUN_02026E04 returns. If the
        /// first result is nonzero, it also calls FUN_0206C8DC with that result. Finally it zeroes
        /// the first word at the address held in offset 8 and returns the incoming object in R0.
        /// </summary>
        public static void FUN_0206DE08(RecompContext ctx)
        {
            var @as = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(0x206de08);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206de1e)) goto __resume_206de1e;
                if (Recomp.TakePendingResume(0x206de24)) goto __resume_206de24;
                if (Recomp.TakePendingResume(0x206de38)) goto __resume_206de38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206de00, 7, true);
            Recomp.NoteBlock(ctx, 0x206de08);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206de08);
            // Pushes R3, R4, R5 and LR as a 16-byte frame. R5 holds the incoming object across the
            // three calls and becomes the return value.
            var __frame_206de08 = ctx.R13;
            var __sp_206de08 = __frame_206de08 - 16;
            Memory.Write32(__sp_206de08, ctx.R3);
            Memory.Write32(__sp_206de08 + 4, ctx.R4);
            Memory.Write32(__sp_206de08 + 8, ctx.R5);
            Memory.Write32(__sp_206de08 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_206de08, 4, true);
            ctx.R13 = __frame_206de08 - 16;
            ctx.R5 = ctx.R0;
            // The constant comes from the literal word at 0x206de44, whose read cost is charged
            // here. It overwrites the object's first word on every path.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206de44U);
            ctx.R0 = 0x2100ba8;
            Memory.Write32(ctx.R5, ctx.R0);
            // A zero at offset 36 jumps to the exit, so the only remaining step is clearing the
            // first word at the address held in offset 8.
            ctx.R0 = Loads.Word(ctx.R5 + 36U);
            var __t_206de12 = ctx.R0;
            var __b_206de12 = 0U;
            var __r_206de12 = __t_206de12 - __b_206de12;
            ctx.Z = __r_206de12 == 0;
            ctx.C = __t_206de12 >= __b_206de12;
            ctx.V = ((int)((__t_206de12 ^ __b_206de12) & (__t_206de12 ^ __r_206de12)) < 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206de38, true); goto __resume_206de38; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206de00, 4, true);
            // MVN of 27 yields 0xFFFFFFE4, which is -28 as a signed value, and this is passed to
            // FUN_02026998 in R0.
            ctx.R0 = 27;
            var __t_206de18 = ~ctx.R0;
            ctx.N = (int)__t_206de18 < 0;
            ctx.Z = __t_206de18 == 0;
            ctx.R0 = __t_206de18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
            ctx.R14 = 0x206de1f;
            Recomp.PushActiveCall(0x206de1e);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206de1e)) return;
        __resume_206de1e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206de00, 1, true) + CPUTiming.FetchCycles(0x206de20, 2, true);
            // Adding zero copies the result into R4 and sets flags from it. R0 still holds the
            // same value and becomes the argument to FUN_02026E04.
            var __t_206de1e = ctx.R0;
            var __b_206de1e = 0U;
            var __r_206de1e = __t_206de1e + __b_206de1e;
            ctx.N = (int)__r_206de1e < 0;
            ctx.Z = __r_206de1e == 0;
            ctx.C = __r_206de1e < __t_206de1e;
            ctx.V = ((int)((__t_206de1e ^ __r_206de1e) & (__b_206de1e ^ __r_206de1e)) < 0);
            ctx.R4 = __r_206de1e;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e04, true);
            ctx.R14 = 0x206de25;
            Recomp.PushActiveCall(0x206de24);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206de24)) return;
        __resume_206de24:;
            // The words 28 and 1 go to the address FUN_02026E04 returned, whether or not the first
            // result was zero.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206de20, 6, true);
            ctx.R1 = 28;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            var __t_206de2c = ctx.R4;
            // A zero first result skips FUN_0206C8DC. Otherwise FUN_0206C8DC is called with that
            // result in R0 and the offset-36 object in R1.
            ctx.Z = __t_206de2c == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206de38, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x206de20, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 36U);
            var __t_206de32 = ctx.R4;
            var __b_206de32 = 0U;
            var __r_206de32 = __t_206de32 + __b_206de32;
            ctx.N = (int)__r_206de32 < 0;
            ctx.Z = __r_206de32 == 0;
            ctx.C = __r_206de32 < __t_206de32;
            ctx.V = ((int)((__t_206de32 ^ __r_206de32) & (__b_206de32 ^ __r_206de32)) < 0);
            ctx.R0 = __r_206de32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206c8dc, true);
            ctx.R14 = 0x206de39;
            Recomp.PushActiveCall(0x206de38);
            Funcs.FUN_0206C8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206de38)) return; }
        __resume_206de38:;
            uint __ra_206de38;
            do { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206de20, 4, true) + CPUTiming.FetchCycles(0x206de40, 1, true);
            // Exit for every path: the word at the address held in offset 8 of the incoming object
            // is set to zero. R0 is then set to the incoming object as the return value before R3
            // to R5 and the return address are popped.
            ctx.R0 = Loads.Word(ctx.R5 + 8U);
            ctx.R1 = 0;
            Memory.Write32(ctx.R0, ctx.R1);
            var __t_206de3e = ctx.R5;
            var __b_206de3e = 0U;
            var __r_206de3e = __t_206de3e + __b_206de3e;
            ctx.N = (int)__r_206de3e < 0;
            ctx.Z = __r_206de3e == 0;
            ctx.C = __r_206de3e < __t_206de3e;
            ctx.V = ((int)((__t_206de3e ^ __r_206de3e) & (__b_206de3e ^ __r_206de3e)) < 0);
            ctx.R0 = __r_206de3e;
            var __frame_206de38 = ctx.R13;
            var __sp_206de38 = __frame_206de38;
            ctx.R3 = Memory.Read32(__sp_206de38);
            ctx.R4 = Memory.Read32(__sp_206de38 + 4);
            ctx.R5 = Memory.Read32(__sp_206de38 + 8);
            __ra_206de38 = Memory.Read32(__sp_206de38 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_206de38, 4, false);
            ctx.R13 = __frame_206de38 + 16;
            { Scheduler.Cycles += CPUTiming.JumpCycles(__ra_206de38, (__ra_206de38 & 1) != 0); if ((__ra_206de38 & 0xFFFFFFFE) == @as) break;
            switch (__ra_206de38 & 0xFFFFFFFE)
            {
                case 0x206de38: goto __resume_206de38;
                default:
                // Addresses from 0x206de0a up to 0x206de47 that match no label throw, reporting
                // 0x206de40 as the site.
                if ((__ra_206de38 & 0xFFFFFFFE) - 0x206de0au < 62u) throw Recomp.JumpError("FUN_0206DE08", 0x206de40, __ra_206de38);
                var @__saved_ra_206de38 = ctx.R14; Recomp.IndirectJump(ctx, __ra_206de38); Recomp.TailJump(ctx, @__saved_ra_206de38, @as); break;
            } } } while (false); ctx.WriteCPSR(ctx.CPSR & ~0x00000020U | ((__ra_206de38 & 1U) << 5), 0xFF); }
    }
}
