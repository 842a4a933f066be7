/*
 * Two routines that run against the RecompContext registers and guest memory, each setting or
 * clearing bit 1 of the 16-bit field at offset 36 of a structure according to whether a value is
 * nonzero. Before updating the field, each passes the structure and that value to a handler, whose
 * pointer sits at offset 16 of the table named by the structure's first word. FUN_02035F88 gets
 * the structure by calling FUN_020BDC98, then always calls FUN_02060300 with its own two arguments
 * and returns 0. FUN_02035FD8 takes the structure in R0 and returns the updated field value. Both
 * charge cycles to Scheduler and save registers on the guest stack. Both can re-enter at a
 * labelled return point when a resume is pending.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
    public static void FUN_02035F88(RecompContext ctx)
    {
        Recomp.NoteEntry(33775496U);
        // Caller's return address with the mode bit cleared; at exit it decides whether the popped
        // address is a plain return or a jump that must be routed elsewhere.
        uint resumeReturn = ctx.R14 & ~1u;
        // When a resume is pending, control jumps straight to the label whose address
        // TakePendingResume accepts, skipping the prologue, since the saved registers are already
        // on the stack.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(33775518U)) goto Lret_2035fac;
            if (Recomp.TakePendingResume(33775530U)) goto Lret_2035fba;
            if (Recomp.TakePendingResume(33775538U)) goto Lret_2035fc2;
            if (Recomp.TakePendingResume(33775556U)) goto Lret_2035fd4;
            if (Recomp.TakePendingResume(33775564U)) goto Lret_2035fdc;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33775488U, 11, true);
        Recomp.NoteBlock(ctx, 33775496U);
        // Events are handled only once the cycle counter reaches Scheduler.NextEvent, so cycles
        // must be added before this check.
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33775496U);
        // Pushes R4, R5, R6 and R14 into the 16 bytes below R13, then lowers R13; the epilogue
        // reads them back from the same offsets.
        uint tmp1 = ctx.R13;
        uint tmp2 = tmp1 - 16U;
        Memory.Write32(tmp2 + 0, ctx.R4);
        Memory.Write32(tmp2 + 4, ctx.R5);
        Memory.Write32(tmp2 + 8, ctx.R6);
        Memory.Write32(tmp2 + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 4, true);
        ctx.R13 = tmp1 - 16U;
        // R6 and R5 keep the first and second arguments across the calls below, since they are
        // restored before return.
        ctx.R6 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33775568U);
        ctx.R0 = 35242192U;
        ctx.R5 = ctx.R1;
        ctx.R0 = Loads.Word(ctx.R0);
        // Together with the shift on the line that sets tmp6, this keeps only the low 16 bits of
        // the first argument, e.g. 0x12345 becomes 0x2345.
        ctx.R2 = ctx.R6 << 16;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33775572U);
        ctx.R1 = 4100U;
        uint tmp3 = ctx.R0;
        uint tmp4 = 16U;
        uint tmp5 = tmp3 + tmp4;
        ctx.V = ((int)((tmp3 ^ tmp5) & (tmp4 ^ tmp5))) < 0;
        ctx.R0 = tmp5;
        uint tmp6 = ctx.R2 >> 16;
        ctx.N = ((int)(tmp6)) < 0;
        ctx.Z = tmp6 == 0U;
        ctx.C = (ctx.R2 & 32768U) != 0U;
        ctx.R2 = tmp6;
        Scheduler.Cycles += CPUTiming.JumpCycles(34331800, true);
        ctx.R14 = 33775519U;
        Recomp.PushActiveCall(33775518U);
        Funcs.FUN_020BDC98(ctx);
        Recomp.PopActiveCall();
        // During an unwind, execution continues past this call only if TryResumeAt accepts this
        // return address; otherwise the method leaves at once.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775518U)) return;
Lret_2035fac:
        Scheduler.Cycles += CPUTiming.FetchCycles(33775488U, 1, true) + (long)CPUTiming.FetchCycles(33775520U, 1, true);
        uint tmp7 = ctx.R0;
        ctx.Z = tmp7 == 0U;
        ctx.R4 = tmp7;
        // A zero result from FUN_020BDC98 skips both the handler call and the field update,
        // jumping to the final FUN_02060300 call.
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33775556, true);
            goto Lret_2035fd4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33775520U, 4, true);
        // Reads the table pointer from the structure's first word; the word at offset 16 of that
        // table is the handler called through LookupFunc, with R0 the structure and R1 the second
        // argument.
        ctx.R2 = Loads.Word(ctx.R0);
        uint tmp8 = ctx.R5;
        uint tmp9 = 0U;
        uint tmp10 = tmp8 + tmp9;
        ctx.N = ((int)(tmp10)) < 0;
        ctx.Z = tmp10 == 0U;
        ctx.C = tmp10 < tmp8;
        ctx.V = ((int)((tmp8 ^ tmp10) & (tmp9 ^ tmp10))) < 0;
        ctx.R1 = tmp10;
        ctx.R2 = Loads.Word(ctx.R2 + 16U);
        uint tmp11 = ctx.R2;
        ctx.R14 = 33775531U;
        Scheduler.Cycles += CPUTiming.JumpCycles(tmp11, (tmp11 & 1) != 0);
        ctx.R14 = 33775531U;
        Recomp.LookupFunc(tmp11)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775530U)) return;
Lret_2035fba:
        Scheduler.Cycles += CPUTiming.FetchCycles(33775520U, 3, true);
        // R2 becomes 1 when the second argument is nonzero and 0 otherwise.
        ctx.R2 = 1U;
        uint tmp12 = ctx.R5;
        ctx.Z = tmp12 == 0U;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33775538, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33775520U, 1, true);
            ctx.R2 = 0U;
        }
Lret_2035fc2:
        Scheduler.Cycles += CPUTiming.FetchCycles(33775520U, 7, true) + (long)CPUTiming.FetchCycles(33775552U, 2, true);
        // Clears bit 1 of the halfword and puts bit 0 of R2 there: for R2 = 1, the shift by 31
        // gives 0x80000000 and the shift by 30 gives 2, so the bit is set; for R2 = 0 it stays
        // clear.
        ctx.R0 = Loads.Halfword(ctx.R4 + 36U);
        ctx.R1 = 2U;
        ctx.R0 = ctx.R0 & ~ctx.R1;
        ctx.R1 = ctx.R2 << 16;
        ctx.R1 = ctx.R1 >> 16;
        ctx.R1 = ctx.R1 << 31;
        ctx.R1 = ctx.R1 >> 30;
        ctx.R0 = ctx.R0 | ctx.R1;
        Memory.Write16(ctx.R4 + 36, (ushort)ctx.R0);
Lret_2035fd4:
        Scheduler.Cycles += CPUTiming.FetchCycles(33775552U, 4, true);
        // Reached both after the field update and on the zero-result path, so FUN_02060300 always
        // gets the original two arguments.
        ctx.R0 = ctx.R6;
        uint tmp13 = ctx.R5;
        uint tmp14 = 0U;
        uint tmp15 = tmp13 + tmp14;
        ctx.N = ((int)(tmp15)) < 0;
        ctx.Z = tmp15 == 0U;
        ctx.C = tmp15 < tmp13;
        ctx.V = ((int)((tmp13 ^ tmp15) & (tmp14 ^ tmp15))) < 0;
        ctx.R1 = tmp15;
        Scheduler.Cycles += CPUTiming.JumpCycles(33948416, true);
        ctx.R14 = 33775565U;
        Recomp.PushActiveCall(33775564U);
        Funcs.FUN_02060300(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775564U)) return;
Lret_2035fdc:
        Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(33775552U, 2, true);
        // The return value is always 0.
        uint tmp16 = 0U;
        ctx.N = ((int)(tmp16)) < 0;
        ctx.Z = tmp16 == 0U;
        ctx.R0 = tmp16;
        uint tmp17 = ctx.R13;
        uint tmp18 = tmp17;
        ctx.R4 = Memory.Read32(tmp18 + 0);
        ctx.R5 = Memory.Read32(tmp18 + 4);
        ctx.R6 = Memory.Read32(tmp18 + 8);
        uint tmp19 = Memory.Read32(tmp18 + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp18, 4, false);
        ctx.R13 = tmp17 + 16U;
        Scheduler.Cycles += CPUTiming.JumpCycles(tmp19, (tmp19 & 1) != 0);
        // A popped address other than the caller's is routed to a label in this routine if it is a
        // resume point, raises JumpError if it falls between 33775498 and 33775575, and otherwise
        // becomes an indirect jump followed by a tail jump.
        if ((tmp19 & ~1u) != resumeReturn)
        {
            switch (tmp19 & ~1u)
            {
            case 33775530u: goto Lret_2035fba;
            case 33775538u: goto Lret_2035fc2;
            case 33775556u: goto Lret_2035fd4;
            }
            // The unsigned subtraction wraps for addresses below 33775498, so only the 78
            // addresses from there upward can throw.
            if ((tmp19 & ~1u) - 33775498u < 78u) throw Recomp.JumpError("FUN_02035F88", 33775566u, tmp19);
            uint tmp20 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp19);
            Recomp.TailJump(ctx, tmp20, resumeReturn);
        }
        // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp19 & 1u) << 5), 255);
    }

    /// <summary>
    /// Takes the structure in R0 and the value in R1, calls the handler at offset 16 of its table,
    /// then updates bit 1 of the field at offset 36.
    /// </summary>
    public static void FUN_02035FD8(RecompContext ctx)
    {
        Recomp.NoteEntry(33775576U);
        uint resumeReturn = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(33775588U)) goto Lret_2036004;
            if (Recomp.TakePendingResume(33775596U)) goto Lret_2036008;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33775552U, 4, true) + (long)CPUTiming.FetchCycles(33775584U, 2, true);
        Recomp.NoteBlock(ctx, 33775576U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33775576U);
        uint tmp1 = ctx.R13;
        uint tmp2 = tmp1 - 16U;
        Memory.Write32(tmp2 + 0, ctx.R3);
        Memory.Write32(tmp2 + 4, ctx.R4);
        Memory.Write32(tmp2 + 8, ctx.R5);
        Memory.Write32(tmp2 + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 4, true);
        ctx.R13 = tmp1 - 16U;
        // R0 and R1 are passed to the handler unchanged; R5 and R4 keep them for the field update
        // after the call.
        ctx.R2 = Loads.Word(ctx.R0);
        ctx.R5 = ctx.R0;
        ctx.R2 = Loads.Word(ctx.R2 + 16U);
        uint tmp3 = ctx.R1;
        uint tmp4 = 0U;
        uint tmp5 = tmp3 + tmp4;
        ctx.N = ((int)(tmp5)) < 0;
        ctx.Z = tmp5 == 0U;
        ctx.C = tmp5 < tmp3;
        ctx.V = ((int)((tmp3 ^ tmp5) & (tmp4 ^ tmp5))) < 0;
        ctx.R4 = tmp5;
        uint tmp6 = ctx.R2;
        ctx.R14 = 33775589U;
        Scheduler.Cycles += CPUTiming.JumpCycles(tmp6, (tmp6 & 1) != 0);
        ctx.R14 = 33775589U;
        Recomp.LookupFunc(tmp6)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775588U)) return;
Lret_2036004:
        Scheduler.Cycles += CPUTiming.FetchCycles(33775584U, 3, true);
        ctx.R2 = 1U;
        uint tmp7 = ctx.R4;
        uint tmp8 = 0U;
        // Comparing the saved value with 0 sets R2 to 1 for any nonzero value and 0 for zero.
        uint tmp9 = (uint)((int)tmp7 - (int)tmp8);
        ctx.Z = tmp9 == 0U;
        ctx.V = ((int)((tmp7 ^ tmp8) & (tmp7 ^ tmp9))) < 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33775584U, 1, true);
            ctx.R2 = 0U;
        }
        else
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33775596, true);
        }
Lret_2036008:
        uint tmp14;
        // The loop lets a routed return address jump back to a label in this routine; a normal
        // return breaks out of it.
        while (true)
        {
            Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(33775584U, 10, true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 36U);
            ctx.R0 = 2U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // As in FUN_02035F88, bit 0 of R2 moves to bit 1, e.g. R2 = 1 yields 2, which is ORed
            // into the field with bit 1 cleared.
            ctx.R0 = ctx.R2 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 31;
            uint tmp10 = ctx.R0 >> 30;
            ctx.C = (ctx.R0 & 536870912U) != 0U;
            ctx.R0 = tmp10;
            uint tmp11 = ctx.R0 | ctx.R1;
            ctx.N = ((int)(tmp11)) < 0;
            ctx.Z = tmp11 == 0U;
            // The updated field value stays in R0 and is what the routine returns.
            ctx.R0 = tmp11;
            Memory.Write16(ctx.R5 + 36, (ushort)ctx.R0);
            uint tmp12 = ctx.R13;
            uint tmp13 = tmp12;
            ctx.R3 = Memory.Read32(tmp13 + 0);
            ctx.R4 = Memory.Read32(tmp13 + 4);
            ctx.R5 = Memory.Read32(tmp13 + 8);
            tmp14 = Memory.Read32(tmp13 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp13, 4, false);
            ctx.R13 = tmp12 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp14, (tmp14 & 1) != 0);
            if ((tmp14 & ~1u) == resumeReturn) break;
            switch (tmp14 & ~1u)
            {
            case 33775588u: goto Lret_2036004;
            case 33775596u: goto Lret_2036008;
            // Addresses inside this routine that are not resume points raise JumpError; any other
            // address goes through IndirectJump and TailJump.
            case 33775578u: case 33775580u: case 33775582u: case 33775584u: case 33775586u: case 33775590u: case 33775592u: case 33775594u:
            case 33775598u: case 33775600u: case 33775602u: case 33775604u: case 33775606u: case 33775608u: case 33775610u: case 33775612u: case 33775614: throw Recomp.JumpError("FUN_02035FD8", 33775614u, tmp14);
            }
            uint tmp15 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp14);
            Recomp.TailJump(ctx, tmp15, resumeReturn);
            break;
        }
        // Sets the Thumb bit in CPSR from bit 0 of the popped return address, as FUN_02035F88
        // does.
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp14 & 1u) << 5), 255);
    }
}

}
